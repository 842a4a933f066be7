/*
 * Multiplies two 4x4 matrices of signed 32-bit fixed-point values with 12 fractional bits. The
 * left matrix is at R0, the right at R1, and the 16-word row-major product goes to the address in
 * R2. Each element is a four-term signed 64-bit multiply-accumulate shifted right by 12. When R2
 * equals R1, the products go to a 64-byte scratch area on the emulated stack and are copied to R2
 * only after every read of R1 is done; otherwise they are written straight to R2. Both exits
 * restore R4-R11 and return through the saved return address, setting the Thumb bit from its bit
 * 0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Emulated register contract: R0 is the left matrix A, R1 the right matrix B, R2 the
            /// destination, R13 the stack and R14 the return address. Element (i,j) of the result
            /// is the sum over k of A[4i+k]*B[4k+j]. R4-R11 and R13 come back as they were on
            /// entry. Example: if A is the identity (0x1000 on the diagonal), every term is
            /// 0x1000*B[k]&gt;&gt;12, so the result reproduces B.
            /// </summary>
            public static void FUN_02000DE8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02000DE8);
                // The return address with bit 0, the Thumb flag, cleared. Both exits compare the
                // popped return address against it to decide whether the function returns normally
                // to its caller.
                uint mask = ctx.R14 & 0xFFFFFFFE;
                // Charges the fetch cost of the code from 0x02000DE0 up to 0x02001140 in one sum
                // before anything executes. The copy path adds its own fetch cost separately.
                NTRModern.ARM9.Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02000DE0, 6, false) + CPUTiming.FetchCycles(0x02000E00, 8, false) + CPUTiming.FetchCycles(0x02000E20, 8, false) + CPUTiming.FetchCycles(0x02000E40, 8, false) + CPUTiming.FetchCycles(0x02000E60, 8, false) + CPUTiming.FetchCycles(0x02000E80, 8, false) + CPUTiming.FetchCycles(0x02000EA0, 8, false) + CPUTiming.FetchCycles(0x02000EC0, 8, false) + CPUTiming.FetchCycles(0x02000EE0, 8, false) + CPUTiming.FetchCycles(0x02000F00, 8, false) + CPUTiming.FetchCycles(0x02000F20, 8, false) + CPUTiming.FetchCycles(0x02000F40, 8, false) + CPUTiming.FetchCycles(0x02000F60, 8, false) + CPUTiming.FetchCycles(0x02000F80, 8, false) + CPUTiming.FetchCycles(0x02000FA0, 8, false) + CPUTiming.FetchCycles(0x02000FC0, 8, false) + CPUTiming.FetchCycles(0x02000FE0, 8, false) + CPUTiming.FetchCycles(0x02001000, 8, false) + CPUTiming.FetchCycles(0x02001020, 8, false) + CPUTiming.FetchCycles(0x02001040, 8, false) + CPUTiming.FetchCycles(0x02001060, 8, false) + CPUTiming.FetchCycles(0x02001080, 8, false) + CPUTiming.FetchCycles(0x020010A0, 8, false) + CPUTiming.FetchCycles(0x020010C0, 8, false) + CPUTiming.FetchCycles(0x020010E0, 8, false) + CPUTiming.FetchCycles(0x02001100, 8, false) + CPUTiming.FetchCycles(0x02001120, 8, false) + CPUTiming.FetchCycles(0x02001140, 2, false));
                Recomp.NoteBlock(ctx, 0x02000DE8);
                // Pending scheduler events run here, before any register or memory is touched,
                // once the cycle counter has reached NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02000DE8);
                // Pushes R4-R11 and R14 into the nine words just below R13, lowest register at the
                // lowest address. This is the layout both exit paths read back.
                uint sp = ctx.R13;
                Memory.Write32(sp - 36, ctx.R4);
                Memory.Write32(sp - 32, ctx.R5);
                Memory.Write32(sp - 28, ctx.R6);
                Memory.Write32(sp - 24, ctx.R7);
                Memory.Write32(sp - 20, ctx.R8);
                Memory.Write32(sp - 16, ctx.R9);
                Memory.Write32(sp - 12, ctx.R10);
                Memory.Write32(sp - 8, ctx.R11);
                Memory.Write32(sp - 4, ctx.R14);
                // The nine-word burst's cost is reduced by whatever SequentialSaving returns for
                // consecutive writes starting at sp - 36.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp - 36 + 0 * 4, 9, true);
                ctx.R13 = sp - 36;
                // Reserves 0x74 (116) bytes. sp+0 holds the destination pointer, and sp+4 to sp+47
                // cache right-matrix words when registers run out. sp+48 holds a pointer to the
                // scratch area, and sp+52 to sp+115 is the 64-byte scratch result (52 + 64 = 116).
                ctx.R13 = ctx.R13 - 0x74;
                ctx.R9 = Loads.Word(ctx.R0 + 4);
                ctx.R3 = Loads.Word(ctx.R1 + 0x10);
                // R12 is the output base. It defaults to the scratch area and is redirected to R2
                // below only when the destination differs from the right matrix.
                ctx.R12 = ctx.R13 + 52;
                // Signed 32x32 to 64-bit multiply. Casting through int sign-extends each operand,
                // so 0xFFFFF000 (-1.0) times 0x2000 (2.0) gives a negative 64-bit product. This
                // starts C[0] with A[1]*B[4].
                ulong mul1 = (ulong)(int)ctx.R9 * (ulong)(int)ctx.R3;
                ctx.R4 = (uint)mul1;
                ctx.R3 = (uint)(mul1 >> 32);
                // Z records whether the destination is the same address as the right matrix.
                // Writing results straight into B would change words that later terms still read.
                uint alu1 = ctx.R2 - ctx.R1;
                ctx.Z = alu1 == 0;
                // The original destination is kept at sp+0 so the copy path can find it after R2
                // has been reused.
                Memory.Write32(ctx.R13 + 0, ctx.R2);
                // Destination equals the right matrix, so results keep going to the scratch area.
                if (ctx.Z)
                {
                    ctx.R2 = ctx.R13 + 52;
                }
                else
                {
                    // Distinct destination: results are written directly to it.
                    ctx.R12 = ctx.R2;
                    ctx.R2 = ctx.R13 + 52;
                }
                // Stores the scratch pointer, which is later compared against R12 and used as the
                // copy source.
                Memory.Write32(ctx.R13 + 48, ctx.R2);
                ctx.R11 = Loads.Word(ctx.R0 + 0);
                ctx.R2 = Loads.Word(ctx.R1 + 0);
                ctx.R8 = Loads.Word(ctx.R0 + 8);
                // Multiply-accumulate into the 64-bit pair R3:R4, adding A[0]*B[0] to the partial
                // sum. The high word carries, so sums wider than 32 bits are kept until the final
                // shift.
                ulong acc1 = (ulong)(int)ctx.R11 * (ulong)(int)ctx.R2 + (((ulong)ctx.R3 << 32) | ctx.R4);
                ctx.R4 = (uint)acc1;
                ctx.R3 = (uint)(acc1 >> 32);
                ctx.R2 = Loads.Word(ctx.R1 + 0x20);
                ctx.R7 = Loads.Word(ctx.R0 + 12);
                ulong acc2 = (ulong)(int)ctx.R8 * (ulong)(int)ctx.R2 + (((ulong)ctx.R3 << 32) | ctx.R4);
                ctx.R4 = (uint)acc2;
                ctx.R3 = (uint)(acc2 >> 32);
                ctx.R2 = Loads.Word(ctx.R1 + 0x30);
                ctx.R6 = Loads.Word(ctx.R0 + 20);
                ulong acc3 = (ulong)(int)ctx.R7 * (ulong)(int)ctx.R2 + (((ulong)ctx.R3 << 32) | ctx.R4);
                ctx.R4 = (uint)acc3;
                ctx.R3 = (uint)(acc3 >> 32);
                // Takes bits 12-43 of the 64-bit sum: the low word shifted right 12, joined with
                // the high word's low 12 bits moved to the top. Example: 0x1000*0x1000 = 0x1000000
                // gives (0x1000000>>12)|(0<<20) = 0x1000, so 1.0*1.0 = 1.0. The result is C[0],
                // row 0 column 0.
                ctx.R2 = ctx.R4 >> 12;
                ctx.R2 = ctx.R2 | (ctx.R3 << 20);
                Memory.Write32(ctx.R12 + 0, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R1 + 0x14);
                ctx.R4 = Loads.Word(ctx.R1 + 4);
                ulong m1 = (ulong)(int)ctx.R9 * (ulong)(int)ctx.R2;
                ctx.R3 = (uint)m1;
                ctx.R2 = (uint)(m1 >> 32);
                ulong a1 = (ulong)(int)ctx.R11 * (ulong)(int)ctx.R4 + (((ulong)ctx.R2 << 32) | ctx.R3);
                ctx.R3 = (uint)a1;
                ctx.R2 = (uint)(a1 >> 32);
                ctx.R5 = Loads.Word(ctx.R1 + 0x24);
                ctx.R4 = Loads.Word(ctx.R13 + 48);
                ulong a2 = (ulong)(int)ctx.R8 * (ulong)(int)ctx.R5 + (((ulong)ctx.R2 << 32) | ctx.R3);
                ctx.R3 = (uint)a2;
                ctx.R2 = (uint)(a2 >> 32);
                // Compares R12 with the scratch pointer, so Z ends up set exactly when the results
                // were written to scratch. No later step writes the flags before the exit test, so
                // this Z decides whether the copy-back runs. N, C and V are set as a full compare
                // sets them.
                uint cmp17 = ctx.R12 - ctx.R4;
                ctx.N = (int)cmp17 < 0;
                ctx.Z = cmp17 == 0;
                ctx.C = ctx.R12 >= ctx.R4;
                ctx.V = (int)((ctx.R12 ^ ctx.R4) & (ctx.R12 ^ cmp17)) < 0;
                ctx.R4 = Loads.Word(ctx.R1 + 0x34);
                ctx.R10 = Loads.Word(ctx.R0 + 16);
                ulong a3 = (ulong)(int)ctx.R7 * (ulong)(int)ctx.R4 + (((ulong)ctx.R2 << 32) | ctx.R3);
                ctx.R3 = (uint)a3;
                ctx.R2 = (uint)(a3 >> 32);
                ctx.R3 = ctx.R3 >> 12;
                ctx.R3 = ctx.R3 | (ctx.R2 << 20);
                // C[1] = A[0]*B[1] + A[1]*B[5] + A[2]*B[9] + A[3]*B[13].
                Memory.Write32(ctx.R12 + 4, ctx.R3);
                ctx.R2 = Loads.Word(ctx.R1 + 0x3C);
                ctx.R4 = Loads.Word(ctx.R1 + 0x2C);
                ctx.R3 = Loads.Word(ctx.R1 + 0x1C);
                // B[15] and B[11] are parked at sp+4 and sp+8 because all registers are in use,
                // and are read back for C[3].
                Memory.Write32(ctx.R13 + 4, ctx.R2);
                Memory.Write32(ctx.R13 + 8, ctx.R4);
                ulong m2 = (ulong)(int)ctx.R9 * (ulong)(int)ctx.R3;
                ctx.R3 = (uint)m2;
                ctx.R2 = (uint)(m2 >> 32);
                ctx.R4 = Loads.Word(ctx.R1 + 0xC);
                ctx.R5 = Loads.Word(ctx.R0 + 24);
                ulong a4 = (ulong)(int)ctx.R11 * (ulong)(int)ctx.R4 + (((ulong)ctx.R2 << 32) | ctx.R3);
                ctx.R3 = (uint)a4;
                ctx.R2 = (uint)(a4 >> 32);
                ctx.R4 = Loads.Word(ctx.R13 + 8);
                ulong a5 = (ulong)(int)ctx.R8 * (ulong)(int)ctx.R4 + (((ulong)ctx.R2 << 32) | ctx.R3);
                ctx.R3 = (uint)a5;
                ctx.R2 = (uint)(a5 >> 32);
                ctx.R4 = Loads.Word(ctx.R13 + 4);
                ulong a6 = (ulong)(int)ctx.R7 * (ulong)(int)ctx.R4 + (((ulong)ctx.R2 << 32) | ctx.R3);
                ctx.R3 = (uint)a6;
                ctx.R2 = (uint)(a6 >> 32);
                ctx.R3 = ctx.R3 >> 12;
                ctx.R3 = ctx.R3 | (ctx.R2 << 20);
                // C[3], row 0 column 3. C[2] is finished later, interleaved with the start of row
                // 1.
                Memory.Write32(ctx.R12 + 12, ctx.R3);
                ctx.R2 = Loads.Word(ctx.R1 + 0x18);
                ctx.R4 = Loads.Word(ctx.R1 + 0x08);
                // B[6] and B[10] go to sp+12 and sp+16, since each is used by both C[2] in row 0
                // and C[6] in row 1.
                Memory.Write32(ctx.R13 + 12, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R1 + 0x28);
                Memory.Write32(ctx.R13 + 16, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R13 + 12);
                ulong m3 = (ulong)(int)ctx.R9 * (ulong)(int)ctx.R2;
                ctx.R3 = (uint)m3;
                ctx.R2 = (uint)(m3 >> 32);
                ulong a7 = (ulong)(int)ctx.R11 * (ulong)(int)ctx.R4 + (((ulong)ctx.R2 << 32) | ctx.R3);
                ctx.R3 = (uint)a7;
                ctx.R2 = (uint)(a7 >> 32);
                ctx.R9 = Loads.Word(ctx.R13 + 16);
                ulong a8 = (ulong)(int)ctx.R8 * (ulong)(int)ctx.R9 + (((ulong)ctx.R2 << 32) | ctx.R3);
                ctx.R3 = (uint)a8;
                ctx.R2 = (uint)(a8 >> 32);
                ctx.R8 = Loads.Word(ctx.R13 + 12);
                // Row 1 begins here, with R10, R6, R5 and later R9 holding A[4] to A[7]. It starts
                // C[6] with A[5]*B[6] while the C[2] sum is still in R2:R3.
                ulong m4 = (ulong)(int)ctx.R6 * (ulong)(int)ctx.R8;
                ctx.R11 = (uint)m4;
                ctx.R8 = (uint)(m4 >> 32);
                ulong a9 = (ulong)(int)ctx.R10 * (ulong)(int)ctx.R4 + (((ulong)ctx.R8 << 32) | ctx.R11);
                ctx.R11 = (uint)a9;
                ctx.R8 = (uint)(a9 >> 32);
                ctx.R4 = ctx.R9;
                ulong a10 = (ulong)(int)ctx.R5 * (ulong)(int)ctx.R4 + (((ulong)ctx.R8 << 32) | ctx.R11);
                ctx.R11 = (uint)a10;
                ctx.R8 = (uint)(a10 >> 32);
                ctx.R4 = Loads.Word(ctx.R1 + 0x38);
                ctx.R9 = Loads.Word(ctx.R0 + 28);
                ulong a11 = (ulong)(int)ctx.R7 * (ulong)(int)ctx.R4 + (((ulong)ctx.R2 << 32) | ctx.R3);
                ctx.R3 = (uint)a11;
                ctx.R2 = (uint)(a11 >> 32);
                ctx.R3 = ctx.R3 >> 12;
                ctx.R3 = ctx.R3 | (ctx.R2 << 20);
                ulong a12 = (ulong)(int)ctx.R9 * (ulong)(int)ctx.R4 + (((ulong)ctx.R8 << 32) | ctx.R11);
                ctx.R11 = (uint)a12;
                ctx.R8 = (uint)(a12 >> 32);
                ctx.R2 = ctx.R11 >> 12;
                // C[2] is stored, and C[6] follows at offset 24.
                Memory.Write32(ctx.R12 + 8, ctx.R3);
                ctx.R2 = ctx.R2 | (ctx.R8 << 20);
                // C[6] = A[4]*B[2] + A[5]*B[6] + A[6]*B[10] + A[7]*B[14].
                Memory.Write32(ctx.R12 + 24, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R1 + 0x14);
                ctx.R3 = Loads.Word(ctx.R1 + 4);
                ulong m5 = (ulong)(int)ctx.R6 * (ulong)(int)ctx.R2;
                ctx.R8 = (uint)m5;
                ctx.R2 = (uint)(m5 >> 32);
                ulong a13 = (ulong)(int)ctx.R10 * (ulong)(int)ctx.R3 + (((ulong)ctx.R2 << 32) | ctx.R8);
                ctx.R8 = (uint)a13;
                ctx.R2 = (uint)(a13 >> 32);
                ctx.R4 = Loads.Word(ctx.R1 + 0x24);
                ctx.R7 = Loads.Word(ctx.R1 + 0x34);
                ulong a14 = (ulong)(int)ctx.R5 * (ulong)(int)ctx.R4 + (((ulong)ctx.R2 << 32) | ctx.R8);
                ctx.R8 = (uint)a14;
                ctx.R2 = (uint)(a14 >> 32);
                ulong a15 = (ulong)(int)ctx.R9 * (ulong)(int)ctx.R7 + (((ulong)ctx.R2 << 32) | ctx.R8);
                ctx.R8 = (uint)a15;
                ctx.R2 = (uint)(a15 >> 32);
                ctx.R3 = ctx.R8 >> 12;
                ctx.R3 = ctx.R3 | (ctx.R2 << 20);
                // C[5], row 1 column 1.
                Memory.Write32(ctx.R12 + 20, ctx.R3);
                ctx.R2 = Loads.Word(ctx.R1 + 0x0C);
                ctx.R14 = Loads.Word(ctx.R1 + 0x2C);
                Memory.Write32(ctx.R13 + 20, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R1 + 0x1C);
                ctx.R3 = Loads.Word(ctx.R1 + 0x3C);
                ulong m6 = (ulong)(int)ctx.R6 * (ulong)(int)ctx.R2;
                ctx.R8 = (uint)m6;
                ctx.R7 = (uint)(m6 >> 32);
                ctx.R2 = Loads.Word(ctx.R13 + 20);
                ctx.R4 = Loads.Word(ctx.R0 + 36);
                ulong a16 = (ulong)(int)ctx.R10 * (ulong)(int)ctx.R2 + (((ulong)ctx.R7 << 32) | ctx.R8);
                ctx.R8 = (uint)a16;
                ctx.R7 = (uint)(a16 >> 32);
                ulong a17 = (ulong)(int)ctx.R5 * (ulong)(int)ctx.R14 + (((ulong)ctx.R7 << 32) | ctx.R8);
                ctx.R8 = (uint)a17;
                ctx.R7 = (uint)(a17 >> 32);
                ulong a18 = (ulong)(int)ctx.R9 * (ulong)(int)ctx.R3 + (((ulong)ctx.R7 << 32) | ctx.R8);
                ctx.R8 = (uint)a18;
                ctx.R7 = (uint)(a18 >> 32);
                ctx.R2 = ctx.R8 >> 12;
                ctx.R2 = ctx.R2 | (ctx.R7 << 20);
                // C[7], row 1 column 3.
                Memory.Write32(ctx.R12 + 28, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R1 + 0x10);
                ctx.R3 = Loads.Word(ctx.R1 + 0x00);
                Memory.Write32(ctx.R13 + 24, ctx.R2);
                ulong m7 = (ulong)(int)ctx.R6 * (ulong)(int)ctx.R2;
                ctx.R7 = (uint)m7;
                ctx.R2 = (uint)(m7 >> 32);
                ulong a19 = (ulong)(int)ctx.R10 * (ulong)(int)ctx.R3 + (((ulong)ctx.R2 << 32) | ctx.R7);
                ctx.R7 = (uint)a19;
                ctx.R2 = (uint)(a19 >> 32);
                ctx.R8 = Loads.Word(ctx.R1 + 0x20);
                // Row 2 registers load interleaved with row 1 work. R11 gets A[8] and R4 already
                // holds A[9]; R3 and R2 get A[10] and A[11] further on.
                ctx.R11 = Loads.Word(ctx.R0 + 32);
                ulong a20 = (ulong)(int)ctx.R5 * (ulong)(int)ctx.R8 + (((ulong)ctx.R2 << 32) | ctx.R7);
                ctx.R7 = (uint)a20;
                ctx.R2 = (uint)(a20 >> 32);
                ctx.R5 = Loads.Word(ctx.R13 + 24);
                ctx.R10 = Loads.Word(ctx.R1 + 0x30);
                ulong m8 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R5;
                ctx.R6 = (uint)m8;
                ctx.R5 = (uint)(m8 >> 32);
                ulong a21 = (ulong)(int)ctx.R11 * (ulong)(int)ctx.R3 + (((ulong)ctx.R5 << 32) | ctx.R6);
                ctx.R6 = (uint)a21;
                ctx.R5 = (uint)(a21 >> 32);
                ulong a22 = (ulong)(int)ctx.R9 * (ulong)(int)ctx.R10 + (((ulong)ctx.R2 << 32) | ctx.R7);
                ctx.R7 = (uint)a22;
                ctx.R2 = (uint)(a22 >> 32);
                ctx.R3 = Loads.Word(ctx.R0 + 40);
                ctx.R7 = ctx.R7 >> 12;
                ctx.R7 = ctx.R7 | (ctx.R2 << 20);
                ulong a23 = (ulong)(int)ctx.R3 * (ulong)(int)ctx.R8 + (((ulong)ctx.R5 << 32) | ctx.R6);
                ctx.R6 = (uint)a23;
                ctx.R5 = (uint)(a23 >> 32);
                ctx.R2 = Loads.Word(ctx.R0 + 44);
                // C[4], the last element of row 1, is stored after row 2 has begun.
                Memory.Write32(ctx.R12 + 16, ctx.R7);
                ulong a24 = (ulong)(int)ctx.R2 * (ulong)(int)ctx.R10 + (((ulong)ctx.R5 << 32) | ctx.R6);
                ctx.R6 = (uint)a24;
                ctx.R5 = (uint)(a24 >> 32);
                ctx.R6 = ctx.R6 >> 12;
                ctx.R6 = ctx.R6 | (ctx.R5 << 20);
                // C[8] = A[8]*B[0] + A[9]*B[4] + A[10]*B[8] + A[11]*B[12].
                Memory.Write32(ctx.R12 + 32, ctx.R6);
                ctx.R5 = Loads.Word(ctx.R1 + 0x04);
                ctx.R14 = Loads.Word(ctx.R1 + 0x24);
                Memory.Write32(ctx.R13 + 28, ctx.R5);
                ctx.R5 = Loads.Word(ctx.R1 + 0x14);
                ctx.R6 = Loads.Word(ctx.R1 + 0x34);
                ulong m9 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R5;
                ctx.R10 = (uint)m9;
                ctx.R9 = (uint)(m9 >> 32);
                ctx.R5 = Loads.Word(ctx.R13 + 28);
                ctx.R8 = Loads.Word(ctx.R0 + 52);
                ulong a25 = (ulong)(int)ctx.R11 * (ulong)(int)ctx.R5 + (((ulong)ctx.R9 << 32) | ctx.R10);
                ctx.R10 = (uint)a25;
                ctx.R9 = (uint)(a25 >> 32);
                ulong a26 = (ulong)(int)ctx.R3 * (ulong)(int)ctx.R14 + (((ulong)ctx.R9 << 32) | ctx.R10);
                ctx.R10 = (uint)a26;
                ctx.R9 = (uint)(a26 >> 32);
                ulong a27 = (ulong)(int)ctx.R2 * (ulong)(int)ctx.R6 + (((ulong)ctx.R9 << 32) | ctx.R10);
                ctx.R10 = (uint)a27;
                ctx.R9 = (uint)(a27 >> 32);
                ctx.R5 = ctx.R10 >> 12;
                ctx.R5 = ctx.R5 | (ctx.R9 << 20);
                // C[9], row 2 column 1.
                Memory.Write32(ctx.R12 + 36, ctx.R5);
                ctx.R5 = Loads.Word(ctx.R1 + 0x2C);
                ctx.R9 = Loads.Word(ctx.R1 + 0x1C);
                Memory.Write32(ctx.R13 + 32, ctx.R5);
                ctx.R5 = Loads.Word(ctx.R1 + 0x0C);
                ctx.R7 = Loads.Word(ctx.R0 + 48);
                Memory.Write32(ctx.R13 + 36, ctx.R5);
                // Last reads through R0. With A[12] to A[15] now in R7, R8, R6 and R5, R0 is
                // reused as a high word from the next multiply on.
                ctx.R6 = Loads.Word(ctx.R0 + 56);
                ctx.R5 = Loads.Word(ctx.R0 + 60);
                ulong m10 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R9;
                ctx.R9 = (uint)m10;
                ctx.R0 = (uint)(m10 >> 32);
                ctx.R10 = Loads.Word(ctx.R13 + 36);
                ctx.R14 = Loads.Word(ctx.R1 + 0x3C);
                ulong a28 = (ulong)(int)ctx.R11 * (ulong)(int)ctx.R10 + (((ulong)ctx.R0 << 32) | ctx.R9);
                ctx.R9 = (uint)a28;
                ctx.R0 = (uint)(a28 >> 32);
                ctx.R10 = Loads.Word(ctx.R13 + 32);
                ulong a29 = (ulong)(int)ctx.R3 * (ulong)(int)ctx.R10 + (((ulong)ctx.R0 << 32) | ctx.R9);
                ctx.R9 = (uint)a29;
                ctx.R0 = (uint)(a29 >> 32);
                ulong a30 = (ulong)(int)ctx.R2 * (ulong)(int)ctx.R14 + (((ulong)ctx.R0 << 32) | ctx.R9);
                ctx.R9 = (uint)a30;
                ctx.R0 = (uint)(a30 >> 32);
                ctx.R9 = ctx.R9 >> 12;
                ctx.R9 = ctx.R9 | (ctx.R0 << 20);
                // C[11], row 2 column 3.
                Memory.Write32(ctx.R12 + 44, ctx.R9);
                ctx.R0 = Loads.Word(ctx.R1 + 0x18);
                Memory.Write32(ctx.R13 + 40, ctx.R0);
                ctx.R9 = Loads.Word(ctx.R13 + 40);
                ctx.R0 = Loads.Word(ctx.R1 + 0x8);
                ulong m11 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R9;
                ctx.R10 = (uint)m11;
                ctx.R9 = (uint)(m11 >> 32);
                ctx.R4 = Loads.Word(ctx.R13 + 40);
                ulong a31 = (ulong)(int)ctx.R11 * (ulong)(int)ctx.R0 + (((ulong)ctx.R9 << 32) | ctx.R10);
                ctx.R10 = (uint)a31;
                ctx.R9 = (uint)(a31 >> 32);
                ulong m12 = (ulong)(int)ctx.R8 * (ulong)(int)ctx.R4;
                ctx.R4 = (uint)m12;
                ctx.R14 = (uint)(m12 >> 32);
                ulong a32 = (ulong)(int)ctx.R7 * (ulong)(int)ctx.R0 + (((ulong)ctx.R14 << 32) | ctx.R4);
                ctx.R4 = (uint)a32;
                ctx.R14 = (uint)(a32 >> 32);
                ctx.R0 = Loads.Word(ctx.R1 + 0x28);
                ctx.R11 = Loads.Word(ctx.R1 + 0x38);
                ulong a33 = (ulong)(int)ctx.R3 * (ulong)(int)ctx.R0 + (((ulong)ctx.R9 << 32) | ctx.R10);
                ctx.R10 = (uint)a33;
                ctx.R9 = (uint)(a33 >> 32);
                ulong a34 = (ulong)(int)ctx.R6 * (ulong)(int)ctx.R0 + (((ulong)ctx.R14 << 32) | ctx.R4);
                ctx.R4 = (uint)a34;
                ctx.R14 = (uint)(a34 >> 32);
                Memory.Write32(ctx.R13 + 44, ctx.R0);
                ulong a35 = (ulong)(int)ctx.R2 * (ulong)(int)ctx.R11 + (((ulong)ctx.R9 << 32) | ctx.R10);
                ctx.R10 = (uint)a35;
                ctx.R9 = (uint)(a35 >> 32);
                ctx.R0 = ctx.R10 >> 12;
                ctx.R0 = ctx.R0 | (ctx.R9 << 20);
                ulong a36 = (ulong)(int)ctx.R5 * (ulong)(int)ctx.R11 + (((ulong)ctx.R14 << 32) | ctx.R4);
                ctx.R4 = (uint)a36;
                ctx.R14 = (uint)(a36 >> 32);
                // C[10] is stored here, then C[14] at offset 56.
                Memory.Write32(ctx.R12 + 40, ctx.R0);
                ctx.R0 = ctx.R4 >> 12;
                ctx.R0 = ctx.R0 | (ctx.R14 << 20);
                Memory.Write32(ctx.R12 + 56, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R1 + 0x14);
                ctx.R2 = Loads.Word(ctx.R1 + 0x04);
                ulong m13 = (ulong)(int)ctx.R8 * (ulong)(int)ctx.R0;
                ctx.R9 = (uint)m13;
                ctx.R0 = (uint)(m13 >> 32);
                ulong a37 = (ulong)(int)ctx.R7 * (ulong)(int)ctx.R2 + (((ulong)ctx.R0 << 32) | ctx.R9);
                ctx.R9 = (uint)a37;
                ctx.R0 = (uint)(a37 >> 32);
                ctx.R3 = Loads.Word(ctx.R1 + 0x24);
                ctx.R4 = Loads.Word(ctx.R1 + 0x34);
                ulong a38 = (ulong)(int)ctx.R6 * (ulong)(int)ctx.R3 + (((ulong)ctx.R0 << 32) | ctx.R9);
                ctx.R9 = (uint)a38;
                ctx.R0 = (uint)(a38 >> 32);
                ulong a39 = (ulong)(int)ctx.R5 * (ulong)(int)ctx.R4 + (((ulong)ctx.R0 << 32) | ctx.R9);
                ctx.R9 = (uint)a39;
                ctx.R0 = (uint)(a39 >> 32);
                ctx.R2 = ctx.R9 >> 12;
                ctx.R2 = ctx.R2 | (ctx.R0 << 20);
                // C[13], row 3 column 1.
                Memory.Write32(ctx.R12 + 52, ctx.R2);
                ctx.R0 = Loads.Word(ctx.R1 + 0x10);
                ctx.R2 = Loads.Word(ctx.R1 + 0x00);
                ulong m14 = (ulong)(int)ctx.R8 * (ulong)(int)ctx.R0;
                ctx.R9 = (uint)m14;
                ctx.R0 = (uint)(m14 >> 32);
                ulong a40 = (ulong)(int)ctx.R7 * (ulong)(int)ctx.R2 + (((ulong)ctx.R0 << 32) | ctx.R9);
                ctx.R9 = (uint)a40;
                ctx.R0 = (uint)(a40 >> 32);
                ctx.R3 = Loads.Word(ctx.R1 + 0x20);
                ctx.R4 = Loads.Word(ctx.R1 + 0x30);
                ulong a41 = (ulong)(int)ctx.R6 * (ulong)(int)ctx.R3 + (((ulong)ctx.R0 << 32) | ctx.R9);
                ctx.R9 = (uint)a41;
                ctx.R0 = (uint)(a41 >> 32);
                ulong a42 = (ulong)(int)ctx.R5 * (ulong)(int)ctx.R4 + (((ulong)ctx.R0 << 32) | ctx.R9);
                ctx.R9 = (uint)a42;
                ctx.R0 = (uint)(a42 >> 32);
                ctx.R2 = ctx.R9 >> 12;
                ctx.R2 = ctx.R2 | (ctx.R0 << 20);
                // C[12], row 3 column 0.
                Memory.Write32(ctx.R12 + 48, ctx.R2);
                ctx.R0 = Loads.Word(ctx.R1 + 0x1C);
                ctx.R4 = Loads.Word(ctx.R1 + 0x3C);
                ctx.R3 = Loads.Word(ctx.R1 + 0x2C);
                ctx.R2 = Loads.Word(ctx.R1 + 0x0C);
                ulong m15 = (ulong)(int)ctx.R8 * (ulong)(int)ctx.R0;
                // R1 is overwritten here. The four B words still needed were read into registers
                // just before, so this is the final use of the right-matrix pointer.
                ctx.R1 = (uint)m15;
                ctx.R0 = (uint)(m15 >> 32);
                ulong a43 = (ulong)(int)ctx.R7 * (ulong)(int)ctx.R2 + (((ulong)ctx.R0 << 32) | ctx.R1);
                ctx.R1 = (uint)a43;
                ctx.R0 = (uint)(a43 >> 32);
                ulong a44 = (ulong)(int)ctx.R6 * (ulong)(int)ctx.R3 + (((ulong)ctx.R0 << 32) | ctx.R1);
                ctx.R1 = (uint)a44;
                ctx.R0 = (uint)(a44 >> 32);
                ulong a45 = (ulong)(int)ctx.R5 * (ulong)(int)ctx.R4 + (((ulong)ctx.R0 << 32) | ctx.R1);
                ctx.R1 = (uint)a45;
                ctx.R0 = (uint)(a45 >> 32);
                ctx.R1 = ctx.R1 >> 12;
                ctx.R1 = ctx.R1 | (ctx.R0 << 20);
                // C[15] completes the product, so all 16 output words have now been written
                // through R12.
                Memory.Write32(ctx.R12 + 60, ctx.R1);
                // Z clear means the product already sits at the destination. The frame is released
                // and the function returns without copying.
                if (!ctx.Z)
                {
                    ctx.R13 = ctx.R13 + 0x74;
                }
                if (!ctx.Z)
                {
                    // Restores R4-R11 and the saved return address from the nine words above the
                    // released frame. It then moves R13 past them, leaving R13 at its value on
                    // entry.
                    NTRModern.ARM9.Scheduler.Cycles += 1;
                    uint base1 = ctx.R13;
                    uint sp1 = base1;
                    ctx.R4 = Memory.Read32(sp1 + 0 * 4);
                    ctx.R5 = Memory.Read32(sp1 + 1 * 4);
                    ctx.R6 = Memory.Read32(sp1 + 2 * 4);
                    ctx.R7 = Memory.Read32(sp1 + 3 * 4);
                    ctx.R8 = Memory.Read32(sp1 + 4 * 4);
                    ctx.R9 = Memory.Read32(sp1 + 5 * 4);
                    ctx.R10 = Memory.Read32(sp1 + 6 * 4);
                    ctx.R11 = Memory.Read32(sp1 + 7 * 4);
                    uint f1 = Memory.Read32(sp1 + 8 * 4);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1 + 0 * 4, 9, false);
                    ctx.R13 = base1 + 0x24;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(f1, (f1 & 1) != 0);
                    // A popped address equal to the entry return address returns normally. Any
                    // other address leaves this function through Recomp.
                    if ((f1 & 0xFFFFFFFE) != mask)
                    {
                        // Unsigned subtraction folds both bounds into one test: an address below
                        // 0x02000DEA wraps to a large value. So only 0x02000DEA to 0x020011A3
                        // match, which is this function's own code after its first instruction.
                        // Such a target raises JumpError, reporting 0x02001144.
                        if ((f1 & 0xFFFFFFFE) - 0x02000DEA < 0x3BA)
                            throw Recomp.JumpError("FUN_02000DE8", 0x02001144, f1);
                        uint retAddr = ctx.R14;
                        // Runs the code at the popped address through Recomp. It then hands
                        // TailJump the R14 current at this point and the entry return address.
                        Recomp.IndirectJump(ctx, f1);
                        Recomp.TailJump(ctx, retAddr, mask);
                    }
                    // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped address, as
                    // an ARM interworking return does. All other CPSR bits are kept.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((f1 & 1) << 5), 0xFF);
                    return;
                }
                // Copy path: the product is in scratch and must be moved to the destination saved
                // at sp+0. This charges five cycles plus the fetch cost of the copy code.
                NTRModern.ARM9.Scheduler.Cycles += 5 + CPUTiming.FetchCycles(0x02001140, 6, false) + CPUTiming.FetchCycles(0x02001160, 8, false) + CPUTiming.FetchCycles(0x02001180, 8, false) + CPUTiming.FetchCycles(0x020011A0, 1, false);
                // Each of four rounds loads 16 bytes, one matrix row, through the scratch pointer
                // at sp+0x30, then advances it by 16 and writes it back. It then stores the four
                // words through the destination pointer at sp+0 and advances that pointer too.
                // Four rounds of 16 bytes move the whole 64-byte matrix.
                ctx.R4 = Loads.Word(ctx.R13 + 0x30);
                uint src1 = ctx.R4;
                uint sp2 = src1;
                ctx.R0 = Memory.Read32(sp2 + 0 * 4);
                ctx.R1 = Memory.Read32(sp2 + 1 * 4);
                ctx.R2 = Memory.Read32(sp2 + 2 * 4);
                ctx.R3 = Memory.Read32(sp2 + 3 * 4);
                // The four-word read's cost is reduced by SequentialSaving, as for the push; each
                // load and store burst below does the same.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2 + 0 * 4, 4, false);
                ctx.R4 += 16;
                Memory.Write32(ctx.R13 + 0x30, ctx.R4);
                ctx.R4 = Loads.Word(ctx.R13 + 0);
                uint dst1 = ctx.R4;
                uint sp3 = dst1;
                Memory.Write32(sp3 + 0 * 4, ctx.R0);
                Memory.Write32(sp3 + 1 * 4, ctx.R1);
                Memory.Write32(sp3 + 2 * 4, ctx.R2);
                Memory.Write32(sp3 + 3 * 4, ctx.R3);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp3 + 0 * 4, 4, true);
                ctx.R4 += 16;
                Memory.Write32(ctx.R13 + 0, ctx.R4);
                ctx.R4 = Loads.Word(ctx.R13 + 0x30);
                uint src2 = ctx.R4;
                uint sp4 = src2;
                ctx.R0 = Memory.Read32(sp4 + 0 * 4);
                ctx.R1 = Memory.Read32(sp4 + 1 * 4);
                ctx.R2 = Memory.Read32(sp4 + 2 * 4);
                ctx.R3 = Memory.Read32(sp4 + 3 * 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp4 + 0 * 4, 4, false);
                ctx.R4 += 16;
                Memory.Write32(ctx.R13 + 0x30, ctx.R4);
                ctx.R4 = Loads.Word(ctx.R13 + 0);
                uint dst2 = ctx.R4;
                uint sp5 = dst2;
                Memory.Write32(sp5 + 0 * 4, ctx.R0);
                Memory.Write32(sp5 + 1 * 4, ctx.R1);
                Memory.Write32(sp5 + 2 * 4, ctx.R2);
                Memory.Write32(sp5 + 3 * 4, ctx.R3);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp5 + 0 * 4, 4, true);
                ctx.R4 += 16;
                Memory.Write32(ctx.R13 + 0, ctx.R4);
                ctx.R4 = Loads.Word(ctx.R13 + 0x30);
                uint src3 = ctx.R4;
                uint sp6 = src3;
                ctx.R0 = Memory.Read32(sp6 + 0 * 4);
                ctx.R1 = Memory.Read32(sp6 + 1 * 4);
                ctx.R2 = Memory.Read32(sp6 + 2 * 4);
                ctx.R3 = Memory.Read32(sp6 + 3 * 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp6 + 0 * 4, 4, false);
                ctx.R4 += 16;
                Memory.Write32(ctx.R13 + 0x30, ctx.R4);
                ctx.R4 = Loads.Word(ctx.R13 + 0);
                uint dst3 = ctx.R4;
                uint sp7 = dst3;
                Memory.Write32(sp7 + 0 * 4, ctx.R0);
                Memory.Write32(sp7 + 1 * 4, ctx.R1);
                Memory.Write32(sp7 + 2 * 4, ctx.R2);
                Memory.Write32(sp7 + 3 * 4, ctx.R3);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp7 + 0 * 4, 4, true);
                // Last round: the scratch pointer goes straight into R0, and the advanced
                // destination in R4 is used directly for the final store.
                ctx.R4 += 16;
                ctx.R0 = Loads.Word(ctx.R13 + 0x30);
                Memory.Write32(ctx.R13 + 0, ctx.R4);
                uint src4 = ctx.R0;
                ctx.R0 = Memory.Read32(src4 + 0 * 4);
                ctx.R1 = Memory.Read32(src4 + 1 * 4);
                ctx.R2 = Memory.Read32(src4 + 2 * 4);
                ctx.R3 = Memory.Read32(src4 + 3 * 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(src4 + 0 * 4, 4, false);
                uint dst4 = ctx.R4;
                Memory.Write32(dst4 + 0 * 4, ctx.R0);
                Memory.Write32(dst4 + 1 * 4, ctx.R1);
                Memory.Write32(dst4 + 2 * 4, ctx.R2);
                Memory.Write32(dst4 + 3 * 4, ctx.R3);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(dst4 + 0 * 4, 4, true);
                // Frees the 0x74-byte frame, so R13 points at the saved R4-R11 and return address,
                // which are popped as on the other exit.
                ctx.R13 = ctx.R13 + 0x74;
                uint base2 = ctx.R13;
                uint sp8 = base2;
                ctx.R4 = Memory.Read32(sp8 + 0 * 4);
                ctx.R5 = Memory.Read32(sp8 + 1 * 4);
                ctx.R6 = Memory.Read32(sp8 + 2 * 4);
                ctx.R7 = Memory.Read32(sp8 + 3 * 4);
                ctx.R8 = Memory.Read32(sp8 + 4 * 4);
                ctx.R9 = Memory.Read32(sp8 + 5 * 4);
                ctx.R10 = Memory.Read32(sp8 + 6 * 4);
                ctx.R11 = Memory.Read32(sp8 + 7 * 4);
                uint f2 = Memory.Read32(sp8 + 8 * 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp8 + 0 * 4, 9, false);
                ctx.R13 = base2 + 0x24;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(f2, (f2 & 1) != 0);
                // Same return check as the direct-write exit; a JumpError here reports 0x020011A0
                // as the site.
                if ((f2 & 0xFFFFFFFE) != mask)
                {
                    if ((f2 & 0xFFFFFFFE) - 0x02000DEA < 0x3BA)
                        throw Recomp.JumpError("FUN_02000DE8", 0x020011A0, f2);
                    uint retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, f2);
                    Recomp.TailJump(ctx, retAddr, mask);
                }
                // Thumb bit taken from bit 0 of the popped address, other CPSR bits unchanged.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((f2 & 1) << 5), 0xFF);
            }
        }
    }
}
