// Stand-in for namespaces the game imports and uses nothing from (StrangeIoC's injector, Thinksea.Hash, Security).
namespace strange.extensions.injector { internal static class Imported { } }
namespace Thinksea.Hash { internal static class Imported { } }
namespace Security { internal static class Imported { } }
