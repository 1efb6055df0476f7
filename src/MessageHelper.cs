/*
 * Deep-copies a protobuf message by serializing it to bytes and deserializing into a fresh
 * instance made with T's parameterless constructor.
 */
using Google.Protobuf;
using ETModel;
using System;

namespace ETHotfix
{
    public static class MessageHelper
    {
        public static T Clone<T>(this T o) where T : IMessage
        {
            byte[] data = ProtobufHelper.ToBytes(o);
            return (T)ProtobufHelper.FromBytes(Activator.CreateInstance(typeof(T)), data, 0, data.Length);
        }
    }
}
