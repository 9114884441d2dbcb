/*
 * Wave shapes; a wall destroys waves whose shape it lists.
 */
namespace Assets.scripts
{
    public enum waveTypes
    {
        Square,
        X,
        Circle,
        Triangle
    }

}
