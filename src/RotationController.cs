internal sealed partial class RotationController : RotationServiceBase
{
    /// <summary>Initializes a new instance of RotationController</summary>
    internal RotationController()
    {
        // Runs after the base constructor has called InitializeService.
        this.Initialize();
    }
}
