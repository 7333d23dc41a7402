// Stand-in for namespaces the game imports but uses nothing from (MasterAudio, GameDataEditor, ZendaLix.GameData,
// Artemis, ASL damage logic): each only has to exist for the using directives to compile.
namespace DarkTonic.MasterAudio
{
}

namespace GameDataEditor
{
}

namespace ZendaLix.GameData
{
}

namespace Artemis.Interface
{
}

namespace ASL.GameLogic.Damage
{
}
