// A plain stand-in for the HOTween tweening library: its namespace alone, which ChangeMissionScript imports.
namespace Holoville.HOTween
{
}
