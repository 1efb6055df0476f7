/*
 * Drives a light-chasing run around a ring of cup slots in a full-screen window, ending on one or
 * more result slots before settlement. InitRunCup converts the 1-based results and starts
 * EarlyRun, which spins the ring fast with Run and then hands over to RunAnimalResult, which slows
 * step by step until the light stops on the target. Each further result goes through RunResultNext
 * and RunAnimalResult again, and the last one ends in Settle. The coroutines share currentIndex,
 * the ring position that Run and RunAnimalResult advance and the polling loops read, and lights,
 * the slots already won, which stay lit and are skipped by later passes.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMmjlRunCupItemComponentAwakeSystem:AwakeSystem<FUIMmjlRunCupItemComponent>
	{
		public override void Awake(FUIMmjlRunCupItemComponent self)
		{
			self.Awake();
		}
	}
	
	
	/// <summary>
	/// One cup slot of the ring, sitting on its FUIRunCupItem view; the run component sets its
	/// selected state and lights or darkens its cover.
	/// </summary>
	public class FUIMmjlRunCupItemComponent:Component
	{
		public enum ERunItemControl
		{
			Init,
			Select,
		}

		public enum ECoverControl
		{
			Alpha0,
			Alpha1,
		}
		
		private FUIRunCupItem runCupItem;

		/// <summary>
		/// True while a fading cover transition plays, during which TurnOn drops every call.
		/// </summary>
		private bool isOn;

		/// <summary>
		/// Builds the FUIRunCupItem view from gObject and attaches this component to it, so Awake
		/// reads the view back as its parent; disposing the component disposes that view too.
		/// </summary>
		public static FUIMmjlRunCupItemComponent Create(FairyGUI.GObject gObject,Component parent)
		{
			FUIRunCupItem FuiRunCupItem = FUIRunCupItem.Create(gObject);
			FuiRunCupItem.Parent = parent;
			return FuiRunCupItem.AddComponent<FUIMmjlRunCupItemComponent>();
		}
		
		public void Awake()
		{
			this.runCupItem = GetParent<FUIRunCupItem>();
			this.SetParticle();
		}

		private void SetParticle()
		{
			runCupItem.select.SetNativeObject(new FairyGUI.GoWrapper(MMJLHelper.GetEffectAsset("quanzhong")));
		}

		public Vector3 Pos()
		{
			return runCupItem.self.position;
		}
		
		/// <summary>
		/// Returns the slot to its unselected, dark state and clears isOn, so a fade cut short by a
		/// reset no longer blocks TurnOn.
		/// </summary>
		public void Init()
		{
			this.runCupItem.RunItemControl.selectedIndex = (int) ERunItemControl.Init;
			this.runCupItem.CoverControl.selectedIndex = (int) ECoverControl.Alpha0;
			this.isOn = false;
		}
		
		public void Select()
		{
			this.runCupItem.RunItemControl.selectedIndex = (int) ERunItemControl.Select;
		}
		
		
		public void TurnOn(bool show,bool isStay = true)
		{
			if (this.isOn)
			{
				return;
			}
			if (show)
			{
				runCupItem.CoverControl.selectedIndex = (int) ECoverControl.Alpha1;
				// With isStay false the cover is lit and then fades by coverAlpha, and isOn blocks
				// further calls until the fade ends. With isStay true the cover stays lit until a
				// later TurnOn(false).
				if (!isStay)
				{
					this.isOn = true;
					runCupItem.coverAlpha.Play(()=>
					{this.isOn = false;});
				}
			}
			else
			{
				runCupItem.CoverControl.selectedIndex = (int) ECoverControl.Alpha0;
			}
		}

		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			this.runCupItem.Dispose();
			this.runCupItem = null;
		}
	}

	[ObjectSystem]
	public class FUIMmjlRunCupComponentAwakeSystem : AwakeSystem<FUIMmjlRunCupComponent>
	{
		public override void Awake(FUIMmjlRunCupComponent self)
		{
			self.Awake();
		}
	}
    
    
	public class FUIMmjlRunCupComponent : WindowComponent
	{
		
		
		private FUIMMJL_RunCup fuiRunCupView;
		private List<FUIMmjlRunCupItemComponent> runCupItems;
		/// <summary>
		/// Ring position of the moving light, kept in 0 to runCupItems.Count - 1 by wrapping to 0
		/// after the last slot.
		/// </summary>
		private int currentIndex;
		private int animalResultIndex;
		private List<int> resultIndex;

		/// <summary>
		/// Set by RunResultNext on the first poll that finds the light at its start slot, so the
		/// loop breaks only on a later match.
		/// </summary>
		private bool isIgnor;
		private List<int> lights;
		private CoroutineManager coroutineManager;
		private Coroutine runCoroutine;
		
		public ParticleSystem bao_effect;

		private FairyGUI.GoWrapper bao_wrapper;
		private void CreateView()
		{	
			FUIComponent uiCof = Game.Scene.GetComponent<FUIComponent>();
			fuiRunCupView = FUIMMJL_RunCup.CreateInstance();
			fuiRunCupView.Name = "MMJL_RunCup";
			fuiRunCupView.MakeFullScreenAndCenter();
			this.Window = fuiRunCupView.AddComponent<FUIWindowComponent>();
			this.SortingOrder = 5;
			uiCof.Add(fuiRunCupView, false);
		}
		public void Awake()
		{
			this.CreateView();
			this.lights = new List<int>();
			this.coroutineManager = this.GameObject.AddComponent<CoroutineManager>();
			this.runCupItems= new List<FUIMmjlRunCupItemComponent>();
			// Only children in RunItemGroup become slots, in child order, so a slot's list index
			// is its ring position and the result values are matched against it.
			for (int i = 0; i < fuiRunCupView.self.numChildren; i++)
			{
				if (fuiRunCupView.self.GetChildAt(i).group == fuiRunCupView.RunItemGroup)
				{
					this.runCupItems.Add(FUIMmjlRunCupItemComponent.Create(fuiRunCupView.self.GetChildAt(i),this));
				}
			}
			this.SetParticle();
		}

		private void SetParticle()
		{
			GameObject bao_go = MMJLHelper.GetEffectAsset("quanzhong_bao");
			this.bao_effect = bao_go.gameObject.GetComponent<ParticleSystem>();
			bao_wrapper = new FairyGUI.GoWrapper(bao_go);
			fuiRunCupView.bao_effect.SetNativeObject(bao_wrapper);
			fuiRunCupView.jiangbei_effect.SetNativeObject(new FairyGUI.GoWrapper(MMJLHelper.GetEffectAsset("jiangbei_fx")));
			fuiRunCupView.wuting_effect.SetNativeObject(new FairyGUI.GoWrapper(MMJLHelper.GetEffectAsset("wuting_star")));
			fuiRunCupView.title_effect.SetNativeObject(new FairyGUI.GoWrapper(MMJLHelper.GetEffectAsset("ui_fx")));
			fuiRunCupView.title_text_effect.SetNativeObject(new FairyGUI.GoWrapper(MMJLHelper.GetEffectAsset("mmjl_glow")));
		}
		public void InitRunCup(List<int> result)
		{
			// The caller's list is changed in place: each value drops by one, e.g. result 5
			// becomes slot 4.
			this.resultIndex = result;
			for (int i = 0; i < this.resultIndex.Count; i++)
			{
				this.resultIndex[i] = this.resultIndex[i] - 1;
			}
			for (int i = 0; i < this.runCupItems.Count; i++)
			{
				this.runCupItems[i].Init();
			}
			this.lights.Clear();
			this.Show();
			// With no results the window just waits 3 seconds in Settle, closes and raises
			// Mmjl_Settle.
			if (resultIndex.Count > 0)
			{
				this.coroutineManager.StartCoroutine(EarlyRun());
			}
			else
			{
				this.coroutineManager.StartCoroutine(Settle());	
			}
			
		}

		private IEnumerator<WaitForSeconds> Settle()
		{
			yield return new WaitForSeconds(3f);
			this.Hide();
			Game.EventSystem.Run("Mmjl_Settle");	
		}
		
		private IEnumerator<WaitForSeconds> EarlyRun()
		{
			yield return new WaitForSeconds(2f);
			MusicSoundComponent.Instance.PlaySound("sound_bell_keep",1f);
			float time = 0.1f;
			runCoroutine = this.coroutineManager.StartCoroutine(Run(time));
			yield return new WaitForSeconds(1f);
			this.coroutineManager.StopCoroutine(runCoroutine);
			time = 0.03f;
			runCoroutine = this.coroutineManager.StartCoroutine(Run(time));
			yield return new WaitForSeconds(1f);
			// Random.Range with int bounds returns 0 to 3, so the slow-down starts 0 to 3 slots
			// before the first target, wrapping by adding 12; e.g. target 1 and num 3 give -2 + 12
			// = 10.
			int num = UnityEngine.Random.Range(0,4);
			int preThree = this.resultIndex[0] - num >=0 ? this.resultIndex[0] - num: this.resultIndex[0] - num + 12;
			// Polls at the fast step rate until Run moves the light onto that start slot, then
			// stops the spin there.
			while (true)
			{
				if (this.currentIndex == preThree)
				{
					break;
				}
				yield return new WaitForSeconds(time);
			}
			this.coroutineManager.StopCoroutine(runCoroutine);
			animalResultIndex = 0;
			coroutineManager.StartCoroutine(RunAnimalResult(0));							


			
		}
		/// <summary>
		/// Endless spin: each tick lights the current slot with a fading cover, darkens the other
		/// slots not yet won and advances the position. It ends only when stopped from outside.
		/// </summary>
		private IEnumerator<WaitForSeconds> Run(float time)
		{
			while (true)
			{
				yield return new WaitForSeconds(time);
				for (int i = 0; i < this.runCupItems.Count; i++)
				{
					if (!this.lights.Contains(i))
					{
						this.runCupItems[i].TurnOn(i == this.currentIndex, false);
					}
				}
				++(this.currentIndex);
				if (this.currentIndex == this.runCupItems.Count)
				{
					this.currentIndex = 0;
				}
			}
		}


		

		
		/// <summary>
		/// The light moves one slot per step with a growing delay: 0.2 + 0.1 × n seconds for the
		/// first five steps (0.2 to 0.6) and 0.2 + 0.2 × n after that (1.2 at n = 5), so it visibly
		/// brakes.
		/// </summary>
		private IEnumerator<WaitForSeconds> RunAnimalResult(int index)
		{
			
			bool isComplete = false;
			while (!isComplete)
			{
				if (animalResultIndex < 5)
				{
					yield return new WaitForSeconds(0.2f + 0.1f * animalResultIndex);
				}
				else
				{
					yield return new WaitForSeconds(0.2f + 0.2f * animalResultIndex);
				}

				this.animalResultIndex++;
				for (int i = 0; i < this.runCupItems.Count; i++)
				{
					// On the target, the slot joins lights, stays lit because isStay defaults to
					// true, is marked selected, and the burst effect is moved onto it and played.
					if (this.currentIndex == i && i == this.resultIndex[index])
					{
						lights.Add(i);
						this.runCupItems[i].TurnOn(true);
						this.runCupItems[i].Select();
						bao_wrapper.position = this.runCupItems[i].Pos();
						bao_effect.Play();
						index++;
						isComplete = true;

						MusicSoundComponent.Instance.StopAndPlaySound("sound_stop_songled");						
					}
					else if (!lights.Contains(i))
					{
						this.runCupItems[i].TurnOn(i == this.currentIndex);	
						if (i == this.currentIndex)
						{
							MusicSoundComponent.Instance.StopAndPlaySound("sound_lastLed");
						}
					}
					
				}
				++(this.currentIndex);
				if (this.currentIndex == this.runCupItems.Count)
				{
					this.currentIndex = 0;
				}
			}

			// index has already moved past the slot just won, so it names the next result, or
			// equals the count once all are shown.
			if (index < this.resultIndex.Count)
			{
				coroutineManager.StartCoroutine(RunResultNext(index));
			}
			else
			{
				coroutineManager.StartCoroutine(Settle());
			}


		}

		private IEnumerator<WaitForSeconds> RunResultNext(int index)
		{
			this.isIgnor = false;
			this.animalResultIndex =0;
			yield return new WaitForSeconds(1f);
			
			MusicSoundComponent.Instance.StopAndPlaySound("sound_bell_keep");
			float time = 0.03f;
			this.runCoroutine = this.coroutineManager.StartCoroutine(Run(time));
			int num =UnityEngine.Random.Range(0,4);
			int preThree = this.resultIndex[index] - num >=0 ? this.resultIndex[index] - num : this.resultIndex[index] - num + 12;
			// The first poll that finds the light at the start slot only flips isIgnor; the loop
			// breaks at a later poll that finds it there again.
			while (true)
			{
				if (this.currentIndex == preThree)
				{
					if (isIgnor)
					{
						break;
					}
					this.isIgnor = !isIgnor;
				}
				yield return new WaitForSeconds(time);
			}
			this.coroutineManager.StopCoroutine(this.runCoroutine);
			coroutineManager.StartCoroutine(RunAnimalResult(index));	
			
			
		}



		/// <summary>
		/// Disposes every slot, which disposes their views, and stops all coroutines so no step
		/// runs on the cleared lists.
		/// </summary>
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();
			for (int i = 0; i < this.runCupItems.Count; i++)
			{
				this.runCupItems[i].Dispose();
			}
			this.runCupItems.Clear();
			this.runCupItems = null;
			
			this.coroutineManager.StopAllCoroutines();

			this.resultIndex = null;
			this.lights.Clear();
			this.lights = null;
			runCoroutine = null;

			this.bao_effect = null;
			this.bao_wrapper = null;
		}
	}
}
