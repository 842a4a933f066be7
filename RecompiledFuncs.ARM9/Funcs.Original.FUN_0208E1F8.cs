/*
 * Runs a Thumb routine that picks a record index other than the one given in R0 and passes both to
 * FUN_0208DE4C. It scans indices 7 to 16 of the 0xB0-byte record array at 0x021A5EE8, the same
 * base and stride FUN_0208E180 uses. It stops at the first record whose byte at offset 6 is
 * nonzero, whose word at offset 8 has bit 0 clear and whose index differs from R0. That index, or
 * 0xFFFFFFFE if none qualifies, goes into R1, R2 and R3, with the input still in R0.
 * FUN_0208DE4C's R0 is returned unchanged.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On a plain return R3 to R7 and R13 are restored from the frame. R0 holds whatever
        /// FUN_0208DE4C left there.
        /// </summary>
        public static void FUN_0208E1F8(RecompContext ctx) // FUN_0208E1F8
        {
            NoteEntry(0x0208E1F8u);
            uint __ctx_savedLR = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0208E20Au)) goto L_0208e20a;
                if (TakePendingResume(0x0208E224u)) goto L_0208e224;
                if (TakePendingResume(0x0208E226u)) goto L_0208e226;
                if (TakePendingResume(0x0208E22Au)) goto L_0208e22a;
                if (TakePendingResume(0x0208E236u)) goto L_0208e236;
            }
            // Charges the entry fetches and services pending events before the prologue pushes R3
            // to R7 and LR.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E1E0u, 4, true) + CPUTiming.FetchCycles(0x0208E200u, 5, true);
            NoteBlock(ctx, 0x0208E1F8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x0208E1F8u);
            {
                uint SP = ctx.R13;
                uint new_SP = SP - 24u;
                Write32(new_SP + 0u, ctx.R3);
                Write32(new_SP + 4u, ctx.R4);
                Write32(new_SP + 8u, ctx.R5);
                Write32(new_SP + 12u, ctx.R6);
                Write32(new_SP + 16u, ctx.R7);
                Write32(new_SP + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(new_SP, 6, true);
                ctx.R13 = SP - 24u;
            }
            // Setup: R4 = ~1 = 0xFFFFFFFE is the default result. R6 keeps the input index, R5
            // starts the scan at 7 and R2 is the record base. R7 = 1 is the mask for the word
            // test, and R0 = 0xB0 is the stride.
            ctx.R4 = 0x00000001u;
            ctx.R6 = ctx.R0;
            {
                uint bitvalue = (~ctx.R4);
                bool nflag = (int)(bitvalue) < 0;
                bool zflag = (bitvalue == 0);

                ctx.R4 = bitvalue;

            }
            ctx.R5 = 0x00000007u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208e238u);
            ctx.R2 = 0x021A5EE8u;
            ctx.R7 = 0x00000001u;
            ctx.R0 = 0x000000b0u;
            // Entry goes through the bound check, so with R5 = 7 the first record examined is
            // index 7.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e226u, true);
            goto L_0208e226;
        L_0208e20a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E200u, 6, true);
            NoteBlock(ctx, 0x0208E20Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x0208E20Au);
            // Record address R3 = R2 + R5*0xB0. For R5 = 9 this is 0x021A5EE8 + 0x630 =
            // 0x021A6518.
            ctx.R1 = ctx.R5;
            {
                uint t = ctx.R0;
                uint temp = unchecked(t * ctx.R1);

                ctx.R1 = temp;
            }
            ctx.R3 = ctx.R2 + ctx.R1;
            ctx.R1 = Memory.Read8(ctx.R3 + 6u);
            {
                uint bitvalue = (ctx.R1);
                bool nflag = (int)(bitvalue) < 0;
                bool zflag = (bitvalue == 0);

                ctx.Z = (zflag);
            }
            // A zero byte at record+6 skips the record.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E224u, true);
                goto L_0208e224;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E200u, 3, true);
            // The word at record+8 is loaded, and a set bit 0 skips the record.
            ctx.R1 = Word(ctx.R3 + 8u);
            {
                uint bitvalue = (ctx.R1 & ctx.R7);
                bool nflag = (int)(bitvalue) < 0;
                bool zflag = (bitvalue == 0);

                ctx.Z = (zflag);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E224u, true);
                goto L_0208e224;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E200u, 2, true);
            {
                // An index equal to the input in R6 is skipped too. Only equality is compared, so
                // an input outside 7 to 16 never matches.
                uint a = ctx.R6;
                uint offset = ctx.R5;
                uint bitvalue = (a - offset) & 0xFFFFFFFFu;
                bool zflag = (bitvalue == 0);

                ctx.Z = (zflag);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E224u, true);
                goto L_0208e224;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E220u, 2, true);
            // The first qualifying index replaces the default in R4 and leaves the loop without
            // checking later records.
            ctx.R4 = ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e22au, true);
            goto L_0208e22a;
        L_0208e224:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E220u, 1, true);
            ctx.R5 = ctx.R5 + 0x00000001u;
        L_0208e226:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E220u, 2, true);
        {
            // Loops while R5 < 17 as a signed compare (N != V after R5 - 17). When R5 reaches 17,
            // control falls through to the call with R4 still 0xFFFFFFFE.
            uint a = ctx.R5;
            uint b = 0x00000011u;
            uint bitvalue = (a - b) & 0xFFFFFFFFu;
            bool carry = (b <= a);
            bool vflag = (int)((a ^ b) & (a ^ bitvalue)) < 0;
            bool nflag = (int)(bitvalue) < 0;
            bool zflag = (bitvalue == 0);

            ctx.N = (nflag);
            ctx.V = (vflag);
        }
        if (ctx.N != ctx.V)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E20Au, true);
            goto L_0208e20a;
        }
        L_0208e22a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E220u, 6, true);
            // Arguments for FUN_0208DE4C: R0 is the input index, and R1, R2 and R3 all carry the
            // chosen index. R3 comes from a flag-setting add of 0, so Z is set only for index 0, N
            // only for 0xFFFFFFFE, and C and V are cleared.
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R4;
            {
                uint a = ctx.R4;
                uint b = 0x00000000u;
                uint bitvalue = (a + b) & 0xFFFFFFFFu;
                bool nflag = (int)(bitvalue) < 0;
                bool zflag = (bitvalue == 0);
                bool cflag = ((ulong)a + b > 0xFFFFFFFFu);
                bool vflag = ((int)(a ^ b) >= 0) && ((int)(a ^ bitvalue) < 0);

                ctx.N = (nflag);
                ctx.Z = (zflag);
                ctx.C = (cflag);
                ctx.V = (vflag);
                ctx.R3 = bitvalue;

            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208de4cu, true);
            // LR is the Thumb-marked return address. If an unwind is active after the call and
            // TryResumeAt rejects 0x0208e236, the method returns without popping its frame.
            ctx.R14 = 0x0208e237u;
            PushActiveCall(0x0208e236u);
            Funcs.FUN_0208DE4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0208e236u)) return;
        L_0208e236:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208E220u, 1, true);
            uint _loaded_pc;
            {
                // Epilogue: pops R3 to R7 and the return address, and returns normally when that
                // address matches the caller's LR. Otherwise a label address continues at that
                // label, and an unlabelled address in 0x0208e1fa to 0x0208e23b throws JumpError.
                // Anything else goes to IndirectJump and TailJump.
                uint SP0 = ctx.R13;
                uint stkBase = SP0;
                ctx.R3 = Memory.Read32(stkBase + 0u);
                ctx.R4 = Memory.Read32(stkBase + 4u);
                ctx.R5 = Memory.Read32(stkBase + 8u);
                ctx.R6 = Memory.Read32(stkBase + 12u);
                ctx.R7 = Memory.Read32(stkBase + 16u);
                _loaded_pc = Memory.Read32(stkBase + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stkBase, 6, false);
                ctx.R13 = SP0 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_loaded_pc, (_loaded_pc & 1u) != 0u);
                if ((_loaded_pc & ~1u) != __ctx_savedLR)
                {
                    switch (_loaded_pc & ~1u)
                    {
                        case 0x0208e20au:
                            goto L_0208e20a;
                        case 0x0208e224u:
                            goto L_0208e224;
                        case 0x0208e226u:
                            goto L_0208e226;
                        case 0x0208e22au:
                            goto L_0208e22a;
                        default:
                            {
                                uint __retBx = _loaded_pc & ~1u;
                                if (__retBx >= 0x0208e1fau && __retBx < 0x0208e23cu)
                                    throw Recomp.JumpError("FUN_0208E1F8", 0x0208e236u, _loaded_pc);
                                uint __bx_return = ctx.R14;
                                Recomp.IndirectJump(ctx, _loaded_pc);
                                Recomp.TailJump(ctx, __bx_return, __ctx_savedLR);
                                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_loaded_pc & 1u)) << 5), 0xFF);
                                break;
                            }
                    }
                    return;
                }
            }
            // Normal return: the Thumb bit is copied from bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_loaded_pc & 1u)) << 5), 0xFF);
            return;
        }
    }
}
