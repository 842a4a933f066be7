/*
 * Runs an ARM9 Thumb routine on the CPU state in RecompContext, taking a record pointer in R0. It
 * reads a halfword at offset 120, a signed halfword at offset 122 and a byte at offset 113, and
 * the values decide which of two callees runs: FUN_020C4C10 or FUN_020C41B0. A jump-table step can
 * instead throw SwitchError. After the call, the two words pushed on entry are popped and control
 * goes either back to the caller or on through a jump chosen by the popped address.
 * Scheduler.Cycles keeps a running cost estimate throughout. A pending resume can enter the code
 * at a saved label instead of at the top.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // .text:0x020A2C70
        public static void FUN_020A2C70(RecompContext ctx)
        {
            NoteEntry(0x020A2C70);
            // Bit 0 of the entry return address only marks Thumb state, so it is cleared here.
            // Both epilogues compare the popped address with this value to tell a normal return
            // from a redirected one.
            uint ctx_R14 = ctx.R14 & ~1u; // 0x020A2C70
            // While a resume is pending, each known resume address is offered in turn. The first
            // one TakePendingResume accepts jumps straight to its label and skips the prologue.
            // With no match, execution starts from the top.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020A2C82))
                    goto loc_020A2C82;
                if (TakePendingResume(0x020A2C84))
                    goto loc_020A2C84;
                if (TakePendingResume(0x020A2CC0))
                    goto loc_020A2CC0;
                if (TakePendingResume(0x020A2CC6))
                    goto loc_020A2CC6;
                if (TakePendingResume(0x020A2CD2))
                    goto loc_020A2CD2;
                if (TakePendingResume(0x020A2CDA))
                    goto loc_020A2CDA;
                if (TakePendingResume(0x020A2CE8))
                    goto loc_020A2CE8;
                if (TakePendingResume(0x020A2CEC))
                    goto loc_020A2CEC;
                if (TakePendingResume(0x020A2CEE))
                    goto loc_020A2CEE;
                if (TakePendingResume(0x020A2CF2))
                    goto loc_020A2CF2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2C60, 7, true);
            // The event check runs before any memory is touched, so scheduled events see the CPU
            // state as it was on entry.
            NoteBlock(ctx, 0x020A2C70); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A2C70);
            // Prologue: R3 is stored at SP-8 and the return address at SP-4, then SP drops by 8.
            // Both epilogues read these words back at the same offsets, so this layout has to stay
            // in step with them.
            uint entrySP = ctx.R13;
            uint pushBase = entrySP - 8;
            Write32(pushBase, ctx.R3);
            Write32(pushBase + 4, ctx.R14);
            // The saving for two sequential stores is taken off the running count rather than
            // added.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 2, true);
            ctx.R13 = entrySP - 8;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 120;
            // R2 gets the unsigned halfword at R0+120, and the 65535 compare below checks it
            // against 0xFFFF.
            ctx.R2 = Halfword(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A2CF4);
            ctx.R1 = 65535;
            ctx.Z = ctx.R2 - ctx.R1 == 0;
            {
                // R1 ends up as 1 only when the halfword is 0xFFFF, and 0 otherwise. The compare
                // of R1 with 0 then sends the 0xFFFF case straight to the FUN_020C41B0 call.
                bool cond169_6 = !ctx.Z;
                if (cond169_6)
                {
                    // A taken branch adds JumpCycles for its target, while a fall-through adds
                    // FetchCycles for the instructions that follow. This pattern repeats at every
                    // branch below.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2C82, true); goto loc_020A2C82;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2C60, 1, true); Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2C80, 1, true);
            }
            ctx.R1 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2C84, true); goto loc_020A2C84;
        loc_020A2C82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2C80, 1, true);
            ctx.R1 = 0;
        loc_020A2C84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2C80, 2, true);
            {
                uint lhs = ctx.R1, rhs = 0, res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            {
                bool cond170_10 = !ctx.Z;
                if (cond170_10)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CEE, true); goto loc_020A2CEE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2C80, 5, true);
            }
            // R2 = 122 serves first as the offset and then becomes 122-123, which wraps to
            // 0xFFFFFFFF. So the signed halfword at R0+122 is compared with -1, and a value of -1
            // also goes to FUN_020C41B0.
            ctx.R2 = 122;
            ctx.R1 = SignedHalfword(ctx.R0 + ctx.R2);
            ctx.R2 = ctx.R2 - 123;
            {
                uint lhs = ctx.R1, rhs = ctx.R2, res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            {
                bool cond171_15 = ctx.Z;
                if (cond171_15)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CEE, true); goto loc_020A2CEE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2C80, 5, true);
            }
            // R2 gets the byte at R0+113, a value from 0 to 255. Both sides of the signed compares
            // below stay non-negative, so those compares act like unsigned ones.
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 113;
            ctx.R2 = Read8(ctx.R2);
            {
                uint lhs = ctx.R2, rhs = 141, res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            {
                // A byte greater than 141 moves on to the upper range at loc_020A2CC6. Once that
                // is ruled out, N==V can only mean exactly 141, which takes the FUN_020C4C10 call.
                bool cond172_21 = !ctx.Z && ctx.N == ctx.V;
                if (cond172_21)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CC6, true); goto loc_020A2CC6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2C80, 1, true);
            }
            {
                bool cond173_23 = ctx.N == ctx.V;
                if (cond173_23)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CE8, true); goto loc_020A2CE8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2C80, 1, true); Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CA0, 1, true);
            }
            {
                uint lhs = ctx.R2, rhs = 137, res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            {
                // The same pattern repeats around 137: values from 138 to 140 go to loc_020A2CC0,
                // and exactly 137 takes the FUN_020C4C10 call.
                bool cond174_26 = !ctx.Z && ctx.N == ctx.V;
                if (cond174_26)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CC0, true); goto loc_020A2CC0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CA0, 1, true);
            }
            {
                bool cond175_28 = ctx.N == ctx.V;
                if (cond175_28)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CE8, true); goto loc_020A2CE8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CA0, 4, true);
            }
            // Values below 137 are shifted down by 95, and the unsigned "higher" test sends
            // anything outside 95..101 to FUN_020C41B0. For example, a byte of 10 gives 10-95 =
            // 0xFFFFFFB1, which is far above 6.
            ctx.R3 = ctx.R2;
            ctx.R3 = ctx.R3 - 95;
            {
                uint lhs = ctx.R3, rhs = 6, res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            {
                bool cond175_32 = ctx.C && !ctx.Z;
                if (cond175_32)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CEE, true); goto loc_020A2CEE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CA0, 6, true);
            }
            {
                // Adding zero leaves R3 as it was and only updates V.
                uint lhs = ctx.R3, rhs = 0, res = lhs + rhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R3 = res;
            }
            // The index from 0 to 6 selects one byte from a table in emulated memory at 0x020A2CB2
            // + 6 + index, that is 0x020A2CB8 + index.
            ctx.R3 = ctx.R3 + 0x020A2CB2;
            ctx.R3 = Read8(ctx.R3 + 6);
            // Shifting left by 16 and then arithmetic right by 16 sign-extends the low halfword.
            // Because the value came from a single byte, it stays within 0..255.
            ctx.R3 = ctx.R3 << 16;
            {
                uint shifted = (uint)((int)ctx.R3 >> 16);
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R3 & 0x8000u) != 0;
                ctx.R3 = shifted;
            }
            {
                // The table byte is an offset from 0x020A2CBA. Only the target 0x020A2CE8 is tied
                // to a label, so any other entry makes this step throw SwitchError.
                uint switchTarget = 0x020A2CBA + ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(switchTarget, true);
                if ((switchTarget & ~1u) == 0x020A2CE8)
                    goto loc_020A2CE8;
                throw SwitchError("FUN_020A2C70", 0x020A2CB6, switchTarget);
            }
        loc_020A2CC0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CC0, 2, true);
            {
                // At this label R2 is 138, 139 or 140. 138 takes the FUN_020C4C10 call, and 139 or
                // 140 go to FUN_020C41B0.
                uint lhs = ctx.R2, rhs = 138, res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            {
                bool cond166_48 = ctx.Z;
                if (cond166_48)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CE8, true); goto loc_020A2CE8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CC0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CEE, true); goto loc_020A2CEE;
            }
        loc_020A2CC6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CC0, 2, true);
            {
                // At this label R2 is above 141. Values over 143 continue at loc_020A2CD2, while
                // 142 and 143 both reach the FUN_020C4C10 call, the second compare, against 142,
                // matching only what is left.
                uint lhs = ctx.R2, rhs = 143, res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            {
                bool cond167_53 = !ctx.Z && ctx.N == ctx.V;
                if (cond167_53)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CD2, true); goto loc_020A2CD2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CC0, 1, true);
            }
            {
                bool cond168_55 = ctx.N == ctx.V;
                if (cond168_55)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CE8, true); goto loc_020A2CE8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CC0, 2, true);
            }
            {
                uint lhs = ctx.R2, rhs = 142, res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            {
                bool cond168_58 = ctx.Z;
                if (cond168_58)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CE8, true); goto loc_020A2CE8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CC0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CEE, true); goto loc_020A2CEE;
            }
        loc_020A2CD2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CC0, 2, true);
            {
                // At this label R2 is above 143. 146 takes FUN_020C4C10, 144 and 145 go to
                // FUN_020C41B0, and anything over 146 moves on to loc_020A2CDA. Trace for 146: it
                // is greater than 141, then greater than 143, then equal to 146.
                uint lhs = ctx.R2, rhs = 146, res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            {
                bool cond169_61 = !ctx.Z && ctx.N == ctx.V;
                if (cond169_61)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CDA, true); goto loc_020A2CDA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CC0, 1, true);
            }
            {
                bool cond170_63 = ctx.Z;
                if (cond170_63)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CE8, true); goto loc_020A2CE8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CC0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CEE, true); goto loc_020A2CEE;
            }
        loc_020A2CDA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CC0, 2, true);
            {
                // At this label R2 is above 146. Values over 148 go to FUN_020C41B0, 147 matches
                // the zero test against 147, and 148 passes the final equality check and falls
                // into loc_020A2CE8.
                uint lhs = ctx.R2, rhs = 148, res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            {
                bool cond166_69 = !ctx.Z && ctx.N == ctx.V;
                if (cond166_69)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CEE, true); goto loc_020A2CEE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CC0, 1, true); Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CE0, 1, true);
            }
            {
                uint lhs = ctx.R2, rhs = 147, res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            {
                bool cond167_72 = ctx.N != ctx.V;
                if (cond167_72)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CEE, true); goto loc_020A2CEE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CE0, 1, true);
            }
            {
                bool cond168_74 = ctx.Z;
                if (cond168_74)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CE8, true); goto loc_020A2CE8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CE0, 2, true);
            }
            {
                uint lhs = ctx.R2, rhs = 148, res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
            }
            {
                bool cond168_77 = !ctx.Z;
                if (cond168_77)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2CEE, true); goto loc_020A2CEE;
                }
            }
        // FUN_020C4C10 is reached only when the halfword at +120 is not 0xFFFF and the signed
        // halfword at +122 is not -1. The byte must then be 137, 138, 141, 142, 143, 146, 147 or
        // 148, or a table entry must point here. R0 still holds the entry pointer, while R1 and R2
        // hold whatever the compares left in them.
        loc_020A2CE8:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CE0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4C10, true);
                // The return address 0x020A2CED is the resume point 0x020A2CEC with bit 0 set for
                // Thumb state. PushActiveCall and PopActiveCall bracket the call with that same
                // site.
                ctx.R14 = 0x020A2CED;
                PushActiveCall(0x020A2CEC);
                Funcs.FUN_020C4C10(ctx);
                PopActiveCall();
                // If the callee is unwinding, TryResumeAt decides whether this frame carries on at
                // loc_020A2CEC. If it does not, the method returns at once, before the epilogue
                // pops the two pushed words.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x020A2CEC))
                    return;
            }
        loc_020A2CEC: ;
            Scheduler.Cycles += 1; Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CE0, 1, true);
            {
                // Epilogue: R3 and the return address are read back from the two words the
                // prologue pushed, and SP rises by 8 to its value on entry.
                uint spR13 = ctx.R13;
                ctx.R3 = Read32(spR13 + 0);
                uint loadedLR = Read32(spR13 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spR13, 2, false);
                ctx.R13 = spR13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(loadedLR, (loadedLR & 1) != 0);
                // A popped address equal to the entry return address is a plain return. Any other
                // value is handled as a jump. Labels in this method are followed directly, and
                // other addresses from 0x020A2C72 to 0x020A2CF7 throw JumpError. Everything else
                // goes through IndirectJump and then TailJump, given the current and entry return
                // addresses.
                if ((loadedLR & ~1u) != ctx_R14)
                {
                    switch (loadedLR & ~1u)
                    {
                        case 0x020A2C82:
                            goto loc_020A2C82;
                        case 0x020A2C84:
                            goto loc_020A2C84;
                        case 0x020A2CC0:
                            goto loc_020A2CC0;
                        case 0x020A2CC6:
                            goto loc_020A2CC6;
                        case 0x020A2CD2:
                            goto loc_020A2CD2;
                        case 0x020A2CDA:
                            goto loc_020A2CDA;
                        case 0x020A2CE8:
                            goto loc_020A2CE8;
                        case 0x020A2CEE:
                            goto loc_020A2CEE;
                    }
                    // The unsigned subtraction lets one compare cover the whole range. An address
                    // below 0x020A2C72 wraps to a huge value and fails the test, and 0x020A2C72 +
                    // 0x86 = 0x020A2CF8 is the first address past it.
                    if ((loadedLR & ~1u) - 0x020A2C72u < 0x86u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A2C70", 0x020A2CEC, loadedLR);
                    uint LR = ctx.R14;
                    IndirectJump(ctx, loadedLR);
                    TailJump(ctx, LR, ctx_R14);
                }
                // This sets CPSR bit 5 (Thumb) from bit 0 of the return address, so an odd return
                // address resumes in Thumb state and an even one in ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadedLR & 1u) << 5), 0xFF);
            }
            return;
        // FUN_020C41B0 handles every case not sent to FUN_020C4C10: a halfword of 0xFFFF at +120,
        // a signed halfword of -1 at +122, and each byte value missing from that path's list.
        loc_020A2CEE:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CE0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C41B0, true);
                // The return address 0x020A2CF3 is the resume point 0x020A2CF2 with bit 0 set, so
                // execution continues in Thumb state.
                ctx.R14 = 0x020A2CF3;
                PushActiveCall(0x020A2CF2);
                Funcs.FUN_020C41B0(ctx);
                PopActiveCall();
                // The unwind check works as it does after the other call, except that the resume
                // address here is 0x020A2CF2.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x020A2CF2))
                    return;
            }
        loc_020A2CF2: ;
            Scheduler.Cycles += 1; Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2CE0, 1, true);
            {
                // This is the same epilogue as after the FUN_020C4C10 call. Both have to match the
                // prologue's two-word push, or R3 and the return address would be read from the
                // wrong slots.
                uint spR13 = ctx.R13;
                ctx.R3 = Read32(spR13 + 0);
                uint loadedLR = Read32(spR13 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spR13, 2, false);
                ctx.R13 = spR13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(loadedLR, (loadedLR & 1) != 0);
                // The redirect handling repeats the first epilogue's, but a JumpError here reports
                // 0x020A2CF2 as its source.
                if ((loadedLR & ~1u) != ctx_R14)
                {
                    switch (loadedLR & ~1u)
                    {
                        case 0x020A2C82:
                            goto loc_020A2C82;
                        case 0x020A2C84:
                            goto loc_020A2C84;
                        case 0x020A2CC0:
                            goto loc_020A2CC0;
                        case 0x020A2CC6:
                            goto loc_020A2CC6;
                        case 0x020A2CD2:
                            goto loc_020A2CD2;
                        case 0x020A2CDA:
                            goto loc_020A2CDA;
                        case 0x020A2CE8:
                            goto loc_020A2CE8;
                        case 0x020A2CEE:
                            goto loc_020A2CEE;
                    }
                    if ((loadedLR & ~1u) - 0x020A2C72u < 0x86u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A2C70", 0x020A2CF2, loadedLR);
                    uint LR = ctx.R14;
                    IndirectJump(ctx, loadedLR);
                    TailJump(ctx, LR, ctx_R14);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadedLR & 1u) << 5), 0xFF);
            }
            return;
        }
    }
}
