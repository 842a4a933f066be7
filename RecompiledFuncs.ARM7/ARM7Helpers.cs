namespace RecompiledFuncs.ARM7 {
    /// <summary>
    /// The condition flags that ADDS and SUBS/CMP leave, handed back through out arguments so a
    /// routine can write them straight into ctx.N, ctx.Z, ctx.C and ctx.V.
    /// </summary>
    internal static class ARM7Helpers {
        /// <summary>
        /// C is the carry out of bit 31. V is set when both operands have the same sign and the
        /// result has the other one.
        /// </summary>
        public static void SetNZCV_Add(out bool n, out bool z, out bool c, out bool v, uint lhs, uint rhs, uint result) {
            n = (int)result < 0;
            z = result == 0u;
            c = result < lhs;
            v = (int)(~(lhs ^ rhs) & (lhs ^ result)) < 0;
        }

        /// <summary>
        /// C means no borrow. V is set when the operands differ in sign and the result's sign
        /// differs from the left operand's.
        /// </summary>
        public static void SetNZCV_Sub(out bool n, out bool z, out bool c, out bool v, uint lhs, uint rhs, uint result) {
            n = (int)result < 0;
            z = result == 0u;
            c = lhs >= rhs;
            v = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
        }
    }
}
