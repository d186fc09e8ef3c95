[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
public class Smoke { [Xunit.Fact] public void Builds() { } }
