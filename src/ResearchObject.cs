/// <summary>
/// Holds a research type, a value and a start flag; Reset returns the type to Nothing and the value
/// to zero.
/// </summary>
public class ResearchObject {
	public ResearchType ResearchType { get; set; }
	public float Value { get; set; }
    public bool HasStartedResearch { get; set; }

	public ResearchObject() {
		Reset();
	}

	public void Reset() {
		ResearchType = ResearchType.Nothing;
		Value = 0f;
	}
}
