using System.Collections.Generic;

/// <summary>
/// The mutations a character can take.
/// </summary>
public class MutationBehaviour : BaseComponent
{
    public List<Mutation> Mutations = new List<Mutation>();

    /// <summary>
    /// No mutation can always be used.
    /// </summary>
    public bool CanUseMutation(Mutation mutation)
    {
        return mutation == null || Mutations.Contains(mutation);
    }
}
