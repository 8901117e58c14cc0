// Stand-in of Unity's Standard Assets (not their code): the scripts import these two namespaces but
// call nothing in them.
namespace UnityStandardAssets.CrossPlatformInput { }

namespace UnityStandardAssets.Characters.ThirdPerson { }
