namespace ZalroDex.Migration.UserForm
{
    /// <summary>
    /// Members get implicit values 0 to 3 in declaration order, so reordering them changes their
    /// numbers.
    /// </summary>
    public enum FormMigrationMainType
    {
        SingleExe,

        LiveExe,

        SingleEdit,

        LiveEdit,
    }
}
