// Stand-in for the program's hidden-string class: it decodes nothing and returns the number as text.
public static class A
{
    public static class c48f1fad5cdfd02287b0d66ddd1bbebb8
    {
        public static string c2f1822edaf54fae99fbbeee7226e5689(int id)
        {
            return id.ToString();
        }
    }
}
