/*
 * Runs one ARM9 Thumb routine on the shared CPU context and emulated memory, using R0 as a base
 * address and R1 as a selector. Both paths write halfwords at base + 144 and base + 146, with
 * values that depend on whether R1 is zero, and fill a 32-byte local block that is handed to
 * FUN_02001B78. If a byte read from a fixed address passes a test, the routine converts the signed
 * halfwords at base + 280 and base + 282 through a chain of helpers, then writes results to fields
 * from base + 200 to base + 262. Every block adds its cost to the scheduler's cycle count, and
 * block heads let due events run first. Each call is bracketed by active-call bookkeeping, and
 * entry can jump straight past any call site when a resume is pending.
 */
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// All registers and condition flags live in ctx, so arguments and results pass to and from
        /// the helpers through it rather than through C# parameters.
        /// </summary>
        public static void FUN_0209B574(LibRecomp.RecompContext ctx) {
            // Addresses are decimal forms of the hexadecimal label names. For example, 34190746 is
            // the resume point L_0209B59A.
            LibRecomp.ARM9.Recomp.NoteEntry(34190708u);
            // This is the caller's link value with bit 0, the Thumb flag, cleared. The epilogue
            // compares the popped return address with it to decide whether a plain return is
            // enough.
            uint _ret = ctx.R14 & ~1u;
            // When a resume is pending, each check offers one call-return site in turn, and the
            // first one taken jumps into the middle of the body. The registers and stack must
            // already hold what that point expects. If none matches, execution falls through to a
            // normal start.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190746u)) goto L_0209B59A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190758u)) goto L_0209B5A6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190766u)) goto L_0209B5AE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190804u)) goto L_0209B5D4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190826u)) goto L_0209B5EA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190832u)) goto L_0209B5F0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190844u)) goto L_0209B5FC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190862u)) goto L_0209B60E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190872u)) goto L_0209B618;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190874u)) goto L_0209B61A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190880u)) goto L_0209B620;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190888u)) goto L_0209B628;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190892u)) goto L_0209B62C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190912u)) goto L_0209B640;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190922u)) goto L_0209B64A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190924u)) goto L_0209B64C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190930u)) goto L_0209B652;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190938u)) goto L_0209B65A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190940u)) goto L_0209B65C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190960u)) goto L_0209B670;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190982u)) goto L_0209B686;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34190994u)) goto L_0209B692;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191014u)) goto L_0209B6A6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191038u)) goto L_0209B6BE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191050u)) goto L_0209B6CA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191064u)) goto L_0209B6D8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191074u)) goto L_0209B6E2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191076u)) goto L_0209B6E4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191082u)) goto L_0209B6EA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191090u)) goto L_0209B6F2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191094u)) goto L_0209B6F6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191114u)) goto L_0209B70A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191124u)) goto L_0209B714;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191126u)) goto L_0209B716;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191132u)) goto L_0209B71C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191140u)) goto L_0209B724;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191144u)) goto L_0209B728;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191178u)) goto L_0209B74A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191196u)) goto L_0209B75C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191222u)) goto L_0209B776;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34191240u)) goto L_0209B788;
            }
            // Charges the fetch cost of the five prologue instructions, records the block, and
            // runs scheduler events that are due before any work starts.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190688u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34190708u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34190708u);
            // Saves R3 to R7 and LR as six words below the entry stack pointer, lowest register at
            // the lowest address, as a Thumb PUSH does. The epilogue reads them back in the same
            // order.
            uint entrySp = ctx.R13;
            uint pushBase = entrySp - 24u;
            NTRModern.ARM9.Memory.Write32(pushBase, ctx.R3);
            NTRModern.ARM9.Memory.Write32(pushBase + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(pushBase + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(pushBase + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(pushBase + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(pushBase + 20u, ctx.R14);
            // A six-word burst is sequential, so the saving reported for it is taken back off the
            // cycle count.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushBase, 6, true);
            // The frame is 24 bytes of saved registers plus 72 bytes of locals. [SP] and [SP+4]
            // hold stack arguments for FUN_0201C8AC. SP+8 to SP+39 receive a copied 32-byte table
            // on the zero path. SP+40 to SP+71 receive eight generated words on the other path.
            ctx.R13 = entrySp - 24u;
            ctx.R13 -= 72u;
            // R5 keeps the base address, and every field offset below is taken from it after each
            // call.
            ctx.R5 = ctx.R0;
            uint firstArg = ctx.R1;
            // Only Z is updated, as for a compare with zero. A zero R1 skips the whole first
            // branch and goes to L_0209B65C.
            ctx.Z = firstArg == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34190940u, true);
                goto L_0209B65C;
            }
            // Nonzero R1 path: stores 0xFFFF at base + 146 and 11 at base + 144. It then calls
            // FUN_020247D8 with R0 still holding the base, R1 = 2 and R2 = 0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190688u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34190720u, 13, true);
            ctx.R2 = 0u;
            ctx.R1 = ctx.R5;
            // MVN of zero gives 0xFFFFFFFF, and the halfword store keeps only the low 16 bits,
            // 0xFFFF.
            ctx.R2 = ~ctx.R2;
            ctx.R1 += 146u;
            NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R5;
            ctx.R2 = 11u;
            uint addLhs1 = ctx.R1;
            uint addRhs1 = 144u;
            uint addSum1 = addLhs1 + addRhs1;
            // Only C and V follow this ADD, and N and Z keep their old values. V is set when both
            // operands share a sign that the sum lacks, the usual signed-overflow test for
            // addition.
            ctx.C = addSum1 < addLhs1;
            ctx.V = (int)((addLhs1 ^ addSum1) & (addRhs1 ^ addSum1)) < 0;
            ctx.R1 = addSum1;
            NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = 2u;
            ctx.R2 = 0u;
            // These are the flags a MOVS of zero into R4 leaves: N clear, Z set. R4 = 0 also seeds
            // the counter of the loop at L_0209B5AE.
            ctx.N = false;
            ctx.Z = true;
            ctx.R4 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703896u, true);
            // The link value is the return site with bit 0 set, so the return stays in Thumb
            // state. PushActiveCall records the same site, which is the one TakePendingResume at
            // entry jumps back to.
            ctx.R14 = 34190747u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190746u);
            Funcs.FUN_020247D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is under way and does not stop at this site, the routine returns at
            // once and skips the epilogue. The same check follows every call below.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190746u)) return;
            L_0209B59A:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190720u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34190752u, 3, true);
            // Calls FUN_02001AEC with R0 = 1, R1 = 0, R2 = 1, R3 = 0. The zero path makes the same
            // call with R2 = 10.
            ctx.R0 = 1u;
            ctx.R1 = 0u;
            ctx.R2 = 1u;
            ctx.N = false;
            ctx.Z = true;
            ctx.R3 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561324u, true);
            ctx.R14 = 34190759u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190758u);
            Funcs.FUN_02001AEC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190758u)) return;
            L_0209B5A6:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190752u, 4, true);
            // Both constants are literal-pool loads, charged as word reads. The word 2064383 is
            // stored to address 67109720, the same store the zero path makes at L_0209B686.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34191244u);
            ctx.R1 = 2064383u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34191248u);
            ctx.R0 = 67109720u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            // R0 points at the local block at SP+40 that the loop fills. It stays fixed while R4
            // counts from 0 to 7.
            ctx.R0 = ctx.R13 + 40u;
            L_0209B5AE:;
            // Loop head: charges the body, records the block and runs due events before each pass.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190752u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34190784u, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34190766u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34190766u);
            // Builds one word from the four bytes n, n+4, n+8 and n+12, where n = 16 * i, lowest
            // byte first. For i = 0 the word is 0x0C080400, for i = 1 it is 0x1C181410, and for i
            // = 7 it is 0x7C787470.
            ctx.R3 = ctx.R4 << 4;
            ctx.R1 = ctx.R3;
            ctx.R1 += 12u;
            ctx.R2 = ctx.R1 << 24;
            ctx.R1 = ctx.R3;
            ctx.R6 = ctx.R3 + 4u;
            ctx.R1 += 8u;
            ctx.R6 <<= 8;
            ctx.R1 <<= 16;
            ctx.R3 |= ctx.R6;
            ctx.R1 |= ctx.R3;
            ctx.R2 |= ctx.R1;
            // Word i goes to SP+40 + 4 * i. R4 is incremented only after the offset has been taken
            // from it.
            ctx.R1 = ctx.R4 << 2;
            ctx.R4 += 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
            uint cmpLhs1 = ctx.R4;
            uint cmpRhs1 = 8u;
            uint cmpDiff1 = cmpLhs1 - cmpRhs1;
            // This is a signed compare of the new count with 8, where N != V means less than. The
            // loop therefore runs eight times, for i = 0 to 7, and fills all 32 bytes.
            ctx.N = (int)cmpDiff1 < 0;
            ctx.Z = cmpDiff1 == 0u;
            ctx.C = cmpLhs1 >= cmpRhs1;
            ctx.V = (int)((cmpLhs1 ^ cmpRhs1) & (cmpLhs1 ^ cmpDiff1)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34190766u, true);
                goto L_0209B5AE;
            }
            // FUN_02001B78 receives SP+40 in R0, the block just built.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190784u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561464u, true);
            ctx.R14 = 34190805u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190804u);
            Funcs.FUN_02001B78(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190804u)) return;
            L_0209B5D4:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190784u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34190816u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34191252u);
            // Reads a signed byte at 35282074, with R0 = 0 as the offset. It subtracts 7, then
            // sign-extends and zero-extends the low byte, which leaves (byte)(value - 7).
            ctx.R1 = 35282074u;
            ctx.R0 = 0u;
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 -= 7u;
            ctx.R0 <<= 24;
            ctx.R0 = (uint)((int)ctx.R0 >> 24);
            ctx.R0 <<= 24;
            ctx.R0 >>= 24;
            // This is an unsigned compare with 1. The routine continues only when C is set and Z
            // is clear, that is, when the result is above 1. A byte of 7 gives 0 and a byte of 8
            // gives 1, and both go straight to the epilogue. A byte of 9 gives 2 and a byte of 6
            // gives 255, and both continue.
            uint cmpLhs2 = ctx.R0;
            uint cmpRhs2 = 1u;
            uint cmpDiff2 = cmpLhs2 - cmpRhs2;
            ctx.N = (int)cmpDiff2 < 0;
            ctx.Z = cmpDiff2 == 0u;
            ctx.C = cmpLhs2 >= cmpRhs2;
            ctx.V = (int)((cmpLhs2 ^ cmpRhs2) & (cmpLhs2 ^ cmpDiff2)) < 0;
            if (ctx.C && !ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34190826u, true);
            } else {
                // A result of 0 or 1 ends the routine here, and none of the fields from base + 200
                // onward is written.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190816u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34191240u, true);
                goto L_0209B788;
            }
            L_0209B5EA:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190816u, 3, true);
            // FUN_020C41EC gets the base in R0, with flags set as a MOVS would set them. Its
            // result plus 36 becomes R1 for FUN_02095118, which gets R0 = base + 188.
            ctx.R0 = ctx.R5;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = false;
            ctx.V = false;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34357740u, true);
            ctx.R14 = 34190833u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190832u);
            Funcs.FUN_020C41EC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190832u)) return;
            L_0209B5F0:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190816u, 6, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 += 188u;
            uint addLhs2 = ctx.R1;
            uint addRhs2 = 36u;
            uint addSum2 = addLhs2 + addRhs2;
            // All four flags follow this ADDS. None of them is read before the call that follows.
            ctx.N = (int)addSum2 < 0;
            ctx.Z = addSum2 == 0u;
            ctx.C = addSum2 < addLhs2;
            ctx.V = (int)((addLhs2 ^ addSum2) & (addRhs2 ^ addSum2)) < 0;
            ctx.R1 = addSum2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true);
            ctx.R14 = 34190845u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190844u);
            Funcs.FUN_02095118(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190844u)) return;
            L_0209B5FC:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190816u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34190848u, 4, true);
            // Loads the signed halfword at base + 280 (70 << 2) and subtracts 16. For example, 20
            // gives 4 and 10 gives -6.
            ctx.R0 = 70u;
            ctx.R0 <<= 2;
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R0 -= 16u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.V = false;
            // With V cleared, Z or N means the result is zero or negative, and those results go to
            // L_0209B61A. Only positive results fall through.
            if (ctx.Z || ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34190874u, true);
                goto L_0209B61A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190848u, 3, true);
            // Shifting left by 12 multiplies by 4096, so 4 becomes 16384. Carry takes bit 20, the
            // last bit shifted out, as an LSLS sets it.
            uint shifted1 = ctx.R0 << 12;
            ctx.N = (int)shifted1 < 0;
            ctx.Z = shifted1 == 0u;
            ctx.C = (ctx.R0 & 0x100000u) != 0u;
            ctx.R0 = shifted1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34190863u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190862u);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190862u)) return;
            L_0209B60E:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190848u, 5, true);
            // The converted value moves to R1, and R0 becomes 63 << 24 = 0x3F000000 for
            // FUN_02018F44. Carry takes bit 8, the last bit shifted out, which is clear for 63.
            ctx.V = false;
            ctx.R1 = ctx.R0;
            ctx.R0 = 63u;
            uint shifted2 = ctx.R0 << 24;
            ctx.N = (int)shifted2 < 0;
            ctx.Z = shifted2 == 0u;
            ctx.C = (ctx.R0 & 0x100u) != 0u;
            ctx.R0 = shifted2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 34190873u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190872u);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190872u)) return;
            // The positive arm is done here. It skips the other arm and joins at L_0209B628.
            L_0209B618:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190848u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34190888u, true);
            goto L_0209B628;
            // Zero-or-negative arm: it runs the same shift and FUN_020182C8 call, but the
            // converted value stays in R0 and 0x3F000000 goes in R1 for FUN_02019174. That is the
            // reverse operand order of the positive arm. For example, -6 shifts to 0xFFFFA000.
            L_0209B61A:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190848u, 3, true);
            uint shifted3 = ctx.R0 << 12;
            ctx.N = (int)shifted3 < 0;
            ctx.Z = shifted3 == 0u;
            ctx.C = (ctx.R0 & 0x100000u) != 0u;
            ctx.R0 = shifted3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34190881u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190880u);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190880u)) return;
            L_0209B620:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190880u, 4, true);
            ctx.R1 = 63u;
            uint shifted4 = ctx.R1 << 24;
            ctx.N = (int)shifted4 < 0;
            ctx.Z = shifted4 == 0u;
            ctx.C = (ctx.R1 & 0x100u) != 0u;
            ctx.R1 = shifted4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 34190889u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190888u);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190888u)) return;
            // Both arms meet here. FUN_020189D8 works on whatever R0 the arm left, and its result
            // is stored at base + 200.
            L_0209B628:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190880u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33655256u, false);
            ctx.R14 = 34190893u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190892u);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190892u)) return;
            L_0209B62C:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190880u, 7, true);
            ctx.R1 = ctx.R5;
            ctx.R1 += 200u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34191256u);
            // Applies the same test and call pattern to the signed halfword at base + 282, without
            // the subtraction. Positive values take FUN_02018F44, and zero or negative values take
            // FUN_02019174.
            ctx.R0 = 282u;
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.V = false;
            if (ctx.Z || ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34190924u, true);
                goto L_0209B64C;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190880u, 3, true);
            uint shifted5 = ctx.R0 << 12;
            ctx.N = (int)shifted5 < 0;
            ctx.Z = shifted5 == 0u;
            ctx.C = (ctx.R0 & 0x100000u) != 0u;
            ctx.R0 = shifted5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34190913u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190912u);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190912u)) return;
            L_0209B640:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190912u, 5, true);
            ctx.V = false;
            ctx.R1 = ctx.R0;
            ctx.R0 = 63u;
            uint shifted6 = ctx.R0 << 24;
            ctx.N = (int)shifted6 < 0;
            ctx.Z = shifted6 == 0u;
            ctx.C = (ctx.R0 & 0x100u) != 0u;
            ctx.R0 = shifted6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 34190923u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190922u);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190922u)) return;
            L_0209B64A:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190912u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34190938u, true);
            goto L_0209B65A;
            L_0209B64C:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190912u, 3, true);
            uint shifted7 = ctx.R0 << 12;
            ctx.N = (int)shifted7 < 0;
            ctx.Z = shifted7 == 0u;
            ctx.C = (ctx.R0 & 0x100000u) != 0u;
            ctx.R0 = shifted7;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34190931u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190930u);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190930u)) return;
            L_0209B652:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190912u, 4, true);
            ctx.R1 = 63u;
            uint shifted8 = ctx.R1 << 24;
            ctx.N = (int)shifted8 < 0;
            ctx.Z = shifted8 == 0u;
            ctx.C = (ctx.R1 & 0x100u) != 0u;
            ctx.R1 = shifted8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 34190939u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190938u);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190938u)) return;
            // Join point of both arms for offset 282. The shared FUN_020189D8 call sits at
            // L_0209B724, past the zero path's code.
            L_0209B65A:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190912u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34191140u, true);
            goto L_0209B724;
            // Zero-R1 path: R0 still holds the base from entry, so this writes 0 at base + 146 and
            // 12 at base + 144.
            L_0209B65C:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190912u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34190944u, 8, true);
            ctx.R1 = 0u;
            ctx.R0 += 146u;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R1 = 12u;
            ctx.R0 += 144u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34191260u);
            // R4 is the source of a 32-byte literal table that is copied to SP+8 in 8-byte steps.
            // R3 walks the destination and R2 counts the passes down from 4.
            ctx.R4 = 34539976u;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R3 = ctx.R13 + 8u;
            ctx.R2 = 4u;
            L_0209B670:;
            // Each pass loads two words and stores two words, like a Thumb LDMIA/STMIA pair that
            // advances both pointers by 8. One extra cycle is charged on top of the fetches, and
            // the sequential saving is refunded for both bursts.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34190944u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34190960u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34190960u);
            uint copySource = ctx.R4;
            ctx.R0 = NTRModern.ARM9.Memory.Read32(copySource);
            ctx.R1 = NTRModern.ARM9.Memory.Read32(copySource + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(copySource, 2, false);
            ctx.R4 = copySource + 8u;
            uint copyTarget = ctx.R3;
            NTRModern.ARM9.Memory.Write32(copyTarget, ctx.R0);
            NTRModern.ARM9.Memory.Write32(copyTarget + 4u, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(copyTarget, 2, true);
            ctx.R3 = copyTarget + 8u;
            uint countLhs = ctx.R2;
            uint countRhs = 1u;
            uint countLeft = countLhs - countRhs;
            // Only Z decides the loop. Counting down from 4 makes four passes, which copy 4 * 8 =
            // 32 bytes.
            ctx.Z = countLeft == 0u;
            ctx.C = countLhs >= countRhs;
            ctx.V = (int)((countLhs ^ countRhs) & (countLhs ^ countLeft)) < 0;
            ctx.R2 = countLeft;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34190960u, true);
                goto L_0209B670;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190944u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34190976u, 3, true);
            ctx.R0 = 1u;
            ctx.R1 = 0u;
            ctx.R2 = 10u;
            ctx.R3 = 0u;
            ctx.N = false;
            ctx.Z = true;
            // R6 = 0 is the offset used when the byte at 35282074 is read again at L_0209B6A6.
            ctx.R6 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561324u, true);
            ctx.R14 = 34190983u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190982u);
            Funcs.FUN_02001AEC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190982u)) return;
            L_0209B686:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190976u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34191244u);
            ctx.R0 = 2064383u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34191248u);
            ctx.R7 = 67109720u;
            // R7 keeps the address 67109720 after the store, so that it can be shifted into a
            // stack argument below.
            NTRModern.ARM9.Memory.Write32(ctx.R7, ctx.R0);
            // FUN_02001B78 gets SP+8, the copied table, where the nonzero path passed SP+40.
            ctx.R0 = ctx.R13 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561464u, true);
            ctx.R14 = 34190995u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34190994u);
            Funcs.FUN_02001B78(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34190994u)) return;
            L_0209B692:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34190976u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34191008u, 3, true);
            // Sets up two stack arguments for FUN_0201C8AC: 31 at [SP] and 67109720 >> 11 = 32768
            // at [SP+4]. The register arguments are 0, 0, 3 and 0. Carry takes bit 10, the last
            // bit shifted out by the right shift.
            ctx.R4 = 31u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);
            uint shiftedRight = ctx.R7 >> 11;
            ctx.C = (ctx.R7 & 0x400u) != 0u;
            ctx.R0 = shiftedRight;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = 0u;
            ctx.R1 = 0u;
            ctx.R2 = 3u;
            ctx.N = false;
            ctx.Z = true;
            ctx.R3 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33671340u, true);
            ctx.R14 = 34191015u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191014u);
            Funcs.FUN_0201C8AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191014u)) return;
            L_0209B6A6:;
            // Repeats the byte test from the nonzero path, using R6 as the offset. A result of 0
            // or 1 ends the routine.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191008u, 9, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34191252u);
            ctx.R0 = 35282074u;
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R6);
            ctx.R0 -= 7u;
            ctx.R0 <<= 24;
            ctx.R0 = (uint)((int)ctx.R0 >> 24);
            ctx.R0 <<= 24;
            ctx.R0 >>= 24;
            uint cmpLhs3 = ctx.R0;
            uint cmpRhs3 = 1u;
            uint cmpDiff3 = cmpLhs3 - cmpRhs3;
            ctx.N = (int)cmpDiff3 < 0;
            ctx.Z = cmpDiff3 == 0u;
            ctx.C = cmpLhs3 >= cmpRhs3;
            ctx.V = (int)((cmpLhs3 ^ cmpRhs3) & (cmpLhs3 ^ cmpDiff3)) < 0;
            if (!ctx.C || ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34191240u, true);
                goto L_0209B788;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191008u, 3, true);
            // Runs the same FUN_020C41EC, then FUN_02095118(base + 188, result + 36) sequence as
            // the nonzero path.
            ctx.R0 = ctx.R5;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = false;
            ctx.V = false;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34357740u, true);
            ctx.R14 = 34191039u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191038u);
            Funcs.FUN_020C41EC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191038u)) return;
            L_0209B6BE:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191008u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34191040u, 5, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 += 188u;
            uint addLhs3 = ctx.R1;
            uint addRhs3 = 36u;
            uint addSum3 = addLhs3 + addRhs3;
            ctx.N = (int)addSum3 < 0;
            ctx.Z = addSum3 == 0u;
            ctx.C = addSum3 < addLhs3;
            ctx.V = (int)((addLhs3 ^ addSum3) & (addRhs3 ^ addSum3)) < 0;
            ctx.R1 = addSum3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true);
            ctx.R14 = 34191051u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191050u);
            Funcs.FUN_02095118(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191050u)) return;
            L_0209B6CA:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191040u, 4, true);
            // With R4 still holding 31 from the stack argument, adding 249 gives 280, the offset
            // the nonzero path builds as 70 << 2. No 16 is subtracted on this path, so a halfword
            // of 5 counts as positive and shifts to 20480.
            ctx.R4 += 249u;
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R4);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.V = false;
            // A zero or negative halfword takes L_0209B6E4, the FUN_020182C8 then FUN_02019174
            // arm.
            if (ctx.Z || ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34191076u, true);
                goto L_0209B6E4;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191040u, 3, true);
            uint shifted9 = ctx.R0 << 12;
            ctx.N = (int)shifted9 < 0;
            ctx.Z = shifted9 == 0u;
            ctx.C = (ctx.R0 & 0x100000u) != 0u;
            ctx.R0 = shifted9;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34191065u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191064u);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191064u)) return;
            L_0209B6D8:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191040u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34191072u, 1, true);
            ctx.V = false;
            ctx.R1 = ctx.R0;
            ctx.R0 = 63u;
            uint shifted10 = ctx.R0 << 24;
            ctx.N = (int)shifted10 < 0;
            ctx.Z = shifted10 == 0u;
            ctx.C = (ctx.R0 & 0x100u) != 0u;
            ctx.R0 = shifted10;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 34191075u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191074u);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191074u)) return;
            L_0209B6E2:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191072u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34191090u, true);
            // The positive arm skips the other arm and joins at FUN_020189D8.
            goto L_0209B6F2;
            L_0209B6E4:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191072u, 3, true);
            uint shifted11 = ctx.R0 << 12;
            ctx.N = (int)shifted11 < 0;
            ctx.Z = shifted11 == 0u;
            ctx.C = (ctx.R0 & 0x100000u) != 0u;
            ctx.R0 = shifted11;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34191083u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191082u);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191082u)) return;
            L_0209B6EA:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191072u, 4, true);
            ctx.R1 = 63u;
            uint shifted12 = ctx.R1 << 24;
            ctx.N = (int)shifted12 < 0;
            ctx.Z = shifted12 == 0u;
            ctx.C = (ctx.R1 & 0x100u) != 0u;
            ctx.R1 = shifted12;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 34191091u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191090u);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191090u)) return;
            L_0209B6F2:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191072u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33655256u, false);
            ctx.R14 = 34191095u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191094u);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191094u)) return;
            L_0209B6F6:;
            // Stores the joined result at base + 200, then handles offset 282 exactly as the
            // nonzero path does.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191072u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34191104u, 2, true);
            ctx.R1 = ctx.R5;
            ctx.R1 += 200u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34191256u);
            ctx.R0 = 282u;
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.V = false;
            if (ctx.Z || ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34191126u, true);
                goto L_0209B716;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191104u, 3, true);
            uint shifted13 = ctx.R0 << 12;
            ctx.N = (int)shifted13 < 0;
            ctx.Z = shifted13 == 0u;
            ctx.C = (ctx.R0 & 0x100000u) != 0u;
            ctx.R0 = shifted13;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34191115u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191114u);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191114u)) return;
            L_0209B70A:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191104u, 5, true);
            ctx.V = false;
            ctx.R1 = ctx.R0;
            ctx.R0 = 63u;
            uint shifted14 = ctx.R0 << 24;
            ctx.N = (int)shifted14 < 0;
            ctx.Z = shifted14 == 0u;
            ctx.C = (ctx.R0 & 0x100u) != 0u;
            ctx.R0 = shifted14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656644u, false);
            ctx.R14 = 34191125u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191124u);
            Funcs.FUN_02018F44(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191124u)) return;
            L_0209B714:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191104u, 1, true);
            // The positive arm skips the other arm. Both arms reach the shared call at L_0209B724.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34191140u, true);
            goto L_0209B724;
            L_0209B716:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191104u, 3, true);
            uint shifted15 = ctx.R0 << 12;
            ctx.N = (int)shifted15 < 0;
            ctx.Z = shifted15 == 0u;
            ctx.C = (ctx.R0 & 0x100000u) != 0u;
            ctx.R0 = shifted15;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653448u, false);
            ctx.R14 = 34191133u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191132u);
            Funcs.FUN_020182C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191132u)) return;
            L_0209B71C:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191104u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34191136u, 2, true);
            ctx.R1 = 63u;
            uint shifted16 = ctx.R1 << 24;
            ctx.N = (int)shifted16 < 0;
            ctx.Z = shifted16 == 0u;
            ctx.C = (ctx.R1 & 0x100u) != 0u;
            ctx.R1 = shifted16;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657204u, false);
            ctx.R14 = 34191141u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191140u);
            Funcs.FUN_02019174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191140u)) return;
            // Meeting point of both paths: FUN_020189D8 finishes the offset-282 value, which is
            // stored at base + 204.
            L_0209B724:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191136u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33655256u, false);
            ctx.R14 = 34191145u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191144u);
            Funcs.FUN_020189D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191144u)) return;
            L_0209B728:;
            // Copies the word at base + 196 to base + 208. It then calls FUN_01FF8FC0 with base +
            // 200, base + 188 and base + 224. That call is charged a flat 2 cycles instead of
            // going through JumpCycles.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191136u, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34191168u, 5, true);
            ctx.R1 = ctx.R5;
            ctx.R1 += 204u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 += 196u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 += 208u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R5;
            ctx.R0 += 200u;
            ctx.R1 += 188u;
            uint addLhs4 = ctx.R2;
            uint addRhs4 = 224u;
            uint addSum4 = addLhs4 + addRhs4;
            ctx.N = (int)addSum4 < 0;
            ctx.Z = addSum4 == 0u;
            ctx.C = addSum4 < addLhs4;
            ctx.V = (int)((addLhs4 ^ addSum4) & (addRhs4 ^ addSum4)) < 0;
            ctx.R2 = addSum4;
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 34191179u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191178u);
            Funcs.FUN_01FF8FC0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191178u)) return;
            L_0209B74A:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191168u, 9, true);
            // R4 = 2 << 14 = 32768 is stored at base + 240. FUN_02099890 then gets base + 224, and
            // its result goes to base + 248, with 0 written to base + 252.
            ctx.R4 = 2u;
            ctx.R0 = ctx.R5;
            ctx.R4 <<= 14;
            ctx.R0 += 240u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            uint addLhs5 = ctx.R0;
            uint addRhs5 = 224u;
            uint addSum5 = addLhs5 + addRhs5;
            ctx.N = (int)addSum5 < 0;
            ctx.Z = addSum5 == 0u;
            ctx.C = addSum5 < addLhs5;
            ctx.V = (int)((addLhs5 ^ addSum5) & (addRhs5 ^ addSum5)) < 0;
            ctx.R0 = addSum5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34183312u, true);
            ctx.R14 = 34191197u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191196u);
            Funcs.FUN_02099890(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191196u)) return;
            L_0209B75C:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191168u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34191200u, 11, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 += 248u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R2 = 0u;
            ctx.R0 += 252u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R2);
            ctx.R0 = ctx.R5;
            uint addLhs6 = ctx.R0;
            uint addRhs6 = 240u;
            uint addSum6 = addLhs6 + addRhs6;
            ctx.N = (int)addSum6 < 0;
            ctx.Z = addSum6 == 0u;
            ctx.C = addSum6 < addLhs6;
            ctx.V = (int)((addLhs6 ^ addSum6) & (addRhs6 ^ addSum6)) < 0;
            ctx.R0 = addSum6;
            // The argument for FUN_01FF8F20 is reloaded from base + 240 after the earlier call,
            // not taken from R4.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 34191223u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34191222u);
            Funcs.FUN_01FF8F20(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34191222u)) return;
            L_0209B776:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34191200u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34191232u, 4, true);
            // The result plus one is stored at base + (R4 >> 7). With R4 still at 32768 that is
            // base + 256. Halfwords of 1 then go to base + 260 (65 << 2) and base + 262.
            ctx.R1 = ctx.R0 + 1u;
            ctx.R0 = ctx.R4 >> 7;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
            ctx.R0 = 65u;
            ctx.R1 = 1u;
            ctx.R0 <<= 2;
            NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
            uint addLhs7 = ctx.R0;
            uint addRhs7 = 2u;
            uint addSum7 = addLhs7 + addRhs7;
            ctx.N = (int)addSum7 < 0;
            ctx.Z = addSum7 == 0u;
            ctx.C = addSum7 < addLhs7;
            ctx.V = (int)((addLhs7 ^ addSum7) & (addRhs7 ^ addSum7)) < 0;
            ctx.R0 = addSum7;
            NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
            L_0209B788:;
            // Epilogue shared by all paths that finish normally, including both early exits from
            // the byte test. It frees the 72 local bytes, reloads R3 to R7 and the saved link
            // value from the words pushed at entry, and refunds the sequential-read saving.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34191232u, 2, true);
            ctx.R13 += 72u;
            uint popBase = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(popBase + 16u);
            // The saved link value is not put in a register. It only decides where control goes
            // next.
            uint returnTarget = NTRModern.ARM9.Memory.Read32(popBase + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 6, false);
            ctx.R13 = popBase + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
            // Bit 0 of the target selects Thumb state for the jump cost and for the CPSR update at
            // the end. The address used for matching has it cleared.
            uint returnAddress = returnTarget & ~1u;
            // Normal case: the popped address equals the caller's link value captured at entry, so
            // the routine simply returns.
            if (returnAddress == _ret) goto L_Return;
            // A popped address that lands on one of these labels inside the routine continues
            // there, as a POP into PC would.
            switch (returnAddress) {
                case 34190766u: goto L_0209B5AE;
                case 34190826u: goto L_0209B5EA;
                case 34190874u: goto L_0209B61A;
                case 34190888u: goto L_0209B628;
                case 34190924u: goto L_0209B64C;
                case 34190938u: goto L_0209B65A;
                case 34190940u: goto L_0209B65C;
                case 34190960u: goto L_0209B670;
                case 34191076u: goto L_0209B6E4;
                case 34191090u: goto L_0209B6F2;
                case 34191126u: goto L_0209B716;
                case 34191140u: goto L_0209B724;
                case 34191240u: goto L_0209B788;
            }
            // Any other address from 34190710 to 34191263 lies inside the routine but matches no
            // label, so JumpError is thrown.
            if (returnAddress - 34190710u < 554u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0209B574", 34191242u, returnTarget);
            // Addresses outside that range go through IndirectJump to the target. TailJump then
            // receives the link value read before the jump and the entry _ret.
            uint linkValue = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget);
            LibRecomp.ARM9.Recomp.TailJump(ctx, linkValue, _ret);
            // Reached by the plain return and again after an indirect jump and tail jump finish.
            L_Return:;
            // Changes only CPSR bit 5, the Thumb bit, setting it from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnTarget & 1u) << 5, 255);
        }
    }
}
