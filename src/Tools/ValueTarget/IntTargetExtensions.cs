namespace Rentetor.Tools.ValueTarget
{
    public static class IntTargetExtensions
    {
        /// <summary>
        /// Does nothing where the target is missing.
        /// </summary>
        public static void SafeSetValue(this IntTarget target, int value)
        {
            if (target != null)
            {
                target.Value = value;
            }
        }
    }
}
