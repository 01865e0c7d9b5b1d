namespace AStarInterfaces.AStarAlgorithm.Enums
{
    // Doc comments for namespaces must appear in a source file that does not contain other code!
    class NamespaceDoc
    {
        // Note that this entire class is required only for the namespace documentation.
    }
}
