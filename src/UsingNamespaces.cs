// Namespaces the UI files name in a using and take nothing from; each needs only to exist.
namespace FUIPackage
{
}

namespace FUtility
{
}

namespace GameMessage
{
}

namespace PEUtils
{
}

namespace SyreRo.Common
{
}
