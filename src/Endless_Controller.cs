/// <summary>
/// Endless mode's player script: Player_Controller's rules with no number of hits, so the round
/// never completes, and a miss counted under its own lost flag for Endless_Settings.
/// </summary>
public class Endless_Controller : Player_Controller
{
    public new static bool lost;

    protected override bool Passed()
    {
        return false;
    }

    protected override void Lose()
    {
        lost = true;
    }
}
