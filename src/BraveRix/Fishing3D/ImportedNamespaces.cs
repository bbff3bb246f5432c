// Namespaces the game's files import without using anything from them; they hold no types.
namespace BraveRix.Fishing3D.Network { }
namespace BraveRix.Fishing3D.Model.VO { }
namespace BraveRix.FeatureAsyncProps.Model { }
