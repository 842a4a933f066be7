/*
 * Emulates one guest routine that returns a status code in R0 after a chain of checks. The guest
 * CPU state lives in the RecompContext, and every fetch, read and jump is charged to
 * Scheduler.Cycles. The routine saves R3, R4, R5 and the link register on the guest stack. It
 * calls FUN_020C9E64 up to three times, with R0 set to 50, 519 and 304 and R1 set to 0, and then
 * tests words and bytes read from fixed guest memory locations. Each result path loads its code
 * into R0 (12, 11, 4, 34, 2 or 3), restores the saved registers and returns through the saved link
 * value. Labels L0 to L11 are re-entry points: pending resumes reach them at entry, and each
 * exit's switch reaches them when the popped return address lands on one of them.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes all guest registers and flags in ctx. On a plain return, R0 holds the status code,
        /// R3–R5 are reloaded from their saved slots, R13 is back at its entry value, and the CPSR
        /// Thumb bit follows bit 0 of the return address.
        /// </summary>
        public static void FUN_02060574(RecompContext ctx)
        {
            // Records entry at the routine's guest address before any resume handling.
            Recomp.NoteEntry(33949044U);
            // Holds the caller's return address with bit 0 cleared. Every exit compares its popped
            // address with this value to tell a plain return from a jump elsewhere.
            uint _132 = (ctx.R14 & 4294967294U);
            // While a resume is pending, the first call site or branch target that
            // TakePendingResume accepts picks the label to restart at, skipping the prologue and
            // the stack push. If none is accepted, the routine runs from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33949056U)) goto L0;
                if (Recomp.TakePendingResume(33949070U)) goto L1;
                if (Recomp.TakePendingResume(33949084U)) goto L2;
                if (Recomp.TakePendingResume(33949088U)) goto L3;
                if (Recomp.TakePendingResume(33949092U)) goto L4;
                if (Recomp.TakePendingResume(33949096U)) goto L5;
                if (Recomp.TakePendingResume(33949108U)) goto L6;
                if (Recomp.TakePendingResume(33949128U)) goto L7;
                if (Recomp.TakePendingResume(33949136U)) goto L8;
                if (Recomp.TakePendingResume(33949152U)) goto L9;
                if (Recomp.TakePendingResume(33949162U)) goto L10;
                if (Recomp.TakePendingResume(33949166U)) goto L11;
            }
            // Charges the fetch of the first six instructions, then lets due scheduler events run
            // once Cycles has reached NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(33949024U, 6, true);
            Recomp.NoteBlock(ctx, 33949044U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33949044U);
            }
            // The prologue stores R3, R4, R5 and R14 as four words upward from SP-16. That is the
            // layout every exit reads back from SP, SP+4, SP+8 and SP+12.
            uint sp_12 = ctx.R13;
            uint _133 = (sp_12 - 16U);
            Memory.Write32(_133, ctx.R3);
            Memory.Write32((_133 + 4U), ctx.R4);
            Memory.Write32((_133 + 8U), ctx.R5);
            Memory.Write32((_133 + 12U), ctx.R14);
            // The four stores form one sequential block, so the saving reported for that block is
            // taken off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_133, 4, true);
            // SP moves down by 16 only after the stores, matching the addresses written above.
            ctx.R13 = (sp_12 - 16U);
            // The first call gets R0 = 50 and R1 = 0.
            ctx.R0 = 50U;
            ctx.R1 = 0U;
            // R4 is cleared with N and Z set from zero. Nothing in this method changes R4 before
            // L6, so it stays 0 until the word test can set it to 1 for L7.
            uint _134 = 0U;
            ctx.N = ((_134 & 2147483648U) != 0U);
            ctx.Z = (_134 == 0U);
            ctx.R4 = _134;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381412U, true);
            // The link value is the call site plus one, so bit 0 marks a Thumb-state return.
            // PushActiveCall records the site without that bit while the callee runs.
            ctx.R14 = 33949057U;
            Recomp.PushActiveCall(33949056U);
            FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress, the method returns at once unless
            // TryResumeAt takes this call site. In that case execution goes on at L0 like a normal
            // return.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949056U)) return;
            L0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33949056U, 2, true);
            // A nonzero R0 from the first call skips the other two calls and goes to the memory
            // checks at L5. Zero goes on to the second call.
            uint _135 = (uint)ctx.R0;
            ctx.Z = (_135 == 0U);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33949096U, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33949056U, 5, true);
            // The word read at 33949172 is charged while 519 is set directly. R5 keeps 519 so the
            // third call's argument can be derived from it.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33949172U);
            ctx.R5 = 519U;
            ctx.R1 = ctx.R4;
            uint _136 = ctx.R5;
            uint _137 = 0U;
            // Adding zero copies R5 into R0 and sets all four flags. C and V always come out false
            // here because the sum equals the operand.
            uint _138 = (_136 + _137);
            ctx.N = ((_138 & 2147483648U) != 0U);
            ctx.Z = (_138 == 0U);
            ctx.C = (_138 < _136);
            ctx.V = (int)((_136 ^ _138) & (_137 ^ _138)) < 0;
            ctx.R0 = _138;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381412U, true);
            ctx.R14 = 33949071U;
            Recomp.PushActiveCall(33949070U);
            FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949070U)) return;
            L1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33949056U, 2, true);
            // A nonzero result from the second call returns 12 via L3. Zero falls through to the
            // third call.
            uint _139 = (uint)ctx.R0;
            uint _140 = 0U;
            uint _141 = (_139 - _140);
            ctx.Z = (_141 == 0U);
            ctx.C = (_139 >= _140);
            ctx.V = (int)((_139 ^ _140) & (_139 ^ _141)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33949088U, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33949056U, 5, true);
            // R5 drops from 519 to 304 (519 - 215), which becomes the third call's R0. R1 again
            // comes from R4, still 0, through a flag-setting add of zero.
            ctx.R5 -= 215U;
            ctx.R0 = ctx.R5;
            uint _142 = (uint)ctx.R4;
            uint _143 = 0U;
            uint _144 = (_142 + _143);
            ctx.N = ((_144 & 2147483648U) != 0U);
            ctx.Z = (_144 == 0U);
            ctx.C = (_144 < _142);
            ctx.V = (int)((_142 ^ _144) & (_143 ^ _144)) < 0;
            ctx.R1 = _144;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381412U, true);
            ctx.R14 = 33949085U;
            Recomp.PushActiveCall(33949084U);
            FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949084U)) return;
            L2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33949056U, 2, true);
            // Third call: a zero result jumps to L4 and returns 11. Nonzero falls into L3 and
            // returns 12, the same code as a nonzero second result.
            uint _145 = (uint)ctx.R0;
            uint _146 = 0U;
            uint _147 = (_145 - _146);
            ctx.Z = (_147 == 0U);
            ctx.C = (_145 >= _146);
            ctx.V = (int)((_145 ^ _146) & (_145 ^ _147)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33949092U, true);
                goto L4;
            }
            // This exit, like every other, loads the result into R0 with N and Z set from it. It
            // pops R3–R5 and the return address from SP and raises SP by 16, undoing the prologue.
            L3:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33949088U, 2, true);
            uint _148 = 12U;
            ctx.N = ((_148 & 2147483648U) != 0U);
            ctx.Z = (_148 == 0U);
            ctx.R0 = _148;
            uint sp_41 = ctx.R13;
            uint _149 = sp_41;
            ctx.R3 = Memory.Read32(_149);
            ctx.R4 = Memory.Read32((_149 + 4U));
            ctx.R5 = Memory.Read32((_149 + 8U));
            uint _150 = Memory.Read32((_149 + 12U));
            // The four loads are charged as one sequential block, so their saving is subtracted
            // just as for the stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_149, 4, false);
            ctx.R13 = (sp_41 + 16U);
            // The jump cost depends on the target state, given by bit 0 of the popped address.
            Scheduler.Cycles += CPUTiming.JumpCycles(_150, (_150 & 1U) != 0U);
            // If the popped address with bit 0 cleared equals the entry return address, this is a
            // plain return and only the CPSR update below runs. Otherwise a target equal to one of
            // the listed labels continues inside this method.
            if ((_150 & 4294967294U) != _132) switch (_150 & 4294967294U)
            {
                case 33949088U: goto L3;
                case 33949092U: goto L4;
                case 33949096U: goto L5;
                case 33949108U: goto L6;
                case 33949128U: goto L7;
                case 33949136U: goto L8;
                case 33949152U: goto L9;
                case 33949162U: goto L10;
                case 33949166U: goto L11;
                default:
                {
                    // A target inside the 146 bytes starting at 33949046 that matches no label
                    // cannot be continued here, so JumpError is thrown naming this exit. Unsigned
                    // subtraction makes any address below the span wrap to a huge value and fail
                    // the test.
                    if ((_150 & 4294967294U) - (uint)33949046U < (uint)146)
                    throw Recomp.JumpError("FUN_02060574", 33949090U, _150);
                    // Any target outside the span goes through IndirectJump. R14 as it stood
                    // before that call is kept and passed, with the entry return address, to
                    // TailJump.
                    uint _151 = ctx.R14;
                    Recomp.IndirectJump(ctx, _150);
                    Recomp.TailJump(ctx, _151, _132);
                    break;
                }
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped address and leaves
            // every other bit alone; mask 4294967263 clears only bit 5. For example, a popped
            // value of 33949057 has bit 0 set, so bit 5 becomes 1.
            ctx.WriteCPSR(((ctx.CPSR & 4294967263U) | ((_150 & 1U) << 5)), 255);
            return;
            // Returns 11 through the same epilogue; reached when the third call returns zero.
            L4:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33949088U, 2, true);
            uint _152 = 11U;
            ctx.N = ((_152 & 2147483648U) != 0U);
            ctx.Z = (_152 == 0U);
            ctx.R0 = _152;
            uint sp_48 = ctx.R13;
            uint _153 = sp_48;
            ctx.R3 = Memory.Read32(_153);
            ctx.R4 = Memory.Read32((_153 + 4U));
            ctx.R5 = Memory.Read32((_153 + 8U));
            uint _154 = Memory.Read32((_153 + 12U));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_153, 4, false);
            ctx.R13 = (sp_48 + 16U);
            Scheduler.Cycles += CPUTiming.JumpCycles(_154, (_154 & 1U) != 0U);
            if ((_154 & 4294967294U) != _132) switch (_154 & 4294967294U)
            {
                case 33949088U: goto L3;
                case 33949092U: goto L4;
                case 33949096U: goto L5;
                case 33949108U: goto L6;
                case 33949128U: goto L7;
                case 33949136U: goto L8;
                case 33949152U: goto L9;
                case 33949162U: goto L10;
                case 33949166U: goto L11;
                default:
                {
                    if ((_154 & 4294967294U) - (uint)33949046U < (uint)146)
                    throw Recomp.JumpError("FUN_02060574", 33949094U, _154);
                    uint _155 = ctx.R14;
                    Recomp.IndirectJump(ctx, _154);
                    Recomp.TailJump(ctx, _155, _132);
                    break;
                }
            }
            ctx.WriteCPSR(((ctx.CPSR & 4294967263U) | ((_154 & 1U) << 5)), 255);
            return;
            // Reached when the first call returned nonzero, or by a resume or dispatch to this
            // label. The word at offset 36 from 35242104 is compared with 75.
            L5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33949088U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33949176U);
            ctx.R0 = 35242104U;
            ctx.R0 = Loads.Word((ctx.R0 + 36U));
            uint _156 = (uint)ctx.R0;
            uint _157 = 75U;
            uint _158 = (_156 - _157);
            ctx.Z = (_158 == 0U);
            ctx.C = (_156 >= _157);
            ctx.V = (int)((_156 ^ _157) & (_156 ^ _158)) < 0;
            // Any value other than 75 goes on to L6. A match takes the inline exit below and
            // returns 4.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33949108U, true);
            }
            else
            {
                // The inline exit returns 4 through the same pop, dispatch and CPSR steps as the
                // labelled exits.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33949088U, 2, true);
                uint _159 = 4U;
                ctx.N = ((_159 & 2147483648U) != 0U);
                ctx.Z = (_159 == 0U);
                ctx.R0 = _159;
                uint sp_55 = ctx.R13;
                uint _160 = sp_55;
                ctx.R3 = Memory.Read32(_160);
                ctx.R4 = Memory.Read32((_160 + 4U));
                ctx.R5 = Memory.Read32((_160 + 8U));
                uint _161 = Memory.Read32((_160 + 12U));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_160, 4, false);
                ctx.R13 = (sp_55 + 16U);
                Scheduler.Cycles += CPUTiming.JumpCycles(_161, (_161 & 1U) != 0U);
                if ((_161 & 4294967294U) != _132) switch (_161 & 4294967294U)
                {
                    case 33949088U: goto L3;
                    case 33949092U: goto L4;
                    case 33949096U: goto L5;
                    case 33949108U: goto L6;
                    case 33949128U: goto L7;
                    case 33949136U: goto L8;
                    case 33949152U: goto L9;
                    case 33949162U: goto L10;
                    case 33949166U: goto L11;
                    default:
                    {
                        if ((_161 & 4294967294U) - (uint)33949046U < (uint)146)
                        throw Recomp.JumpError("FUN_02060574", 33949106U, _161);
                        uint _162 = ctx.R14;
                        Recomp.IndirectJump(ctx, _161);
                        Recomp.TailJump(ctx, _162, _132);
                        break;
                    }
                }
                ctx.WriteCPSR(((ctx.CPSR & 4294967263U) | ((_161 & 1U) << 5)), 255);
                return;
            }
            // Loads the word at offset 56 from 35242232 into R1. Zero skips straight to L8;
            // otherwise R1 serves as a base address for the next read.
            L6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33949088U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33949180U);
            ctx.R0 = 35242232U;
            ctx.R1 = Loads.Word((ctx.R0 + 56U));
            uint _163 = (uint)ctx.R1;
            ctx.Z = (_163 == 0U);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33949136U, true);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33949088U, 2, true) + CPUTiming.FetchCycles(33949120U, 3, true);
            ctx.R0 = 105U;
            // 105 shifted left by 2 gives a byte offset of 420, so R0 reads the word at R1 + 420.
            ctx.R0 = (ctx.R0 << 2);
            ctx.R0 = Loads.Word((ctx.R1 + ctx.R0));
            uint _164 = (uint)ctx.R0;
            ctx.Z = (_164 == 0U);
            // A nonzero word sets R4 to 1. A zero word leaves R4 as it was, which is 0 when L6 is
            // reached from L5 in the same run.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33949128U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33949120U, 1, true);
                ctx.R4 = 1U;
            }
            // A nonzero R4 returns 34; zero goes on to L8. Entering L7 directly by a resume or
            // dispatch uses whatever R4 holds at that moment.
            L7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33949120U, 2, true);
            uint _165 = (uint)ctx.R4;
            uint _166 = 0U;
            uint _167 = (_165 - _166);
            ctx.Z = (_167 == 0U);
            ctx.C = (_165 >= _166);
            ctx.V = (int)((_165 ^ _166) & (_165 ^ _167)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33949136U, true);
            }
            else
            {
                // The exit returning 34 follows the same epilogue steps as the others.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33949120U, 2, true);
                uint _168 = 34U;
                ctx.N = ((_168 & 2147483648U) != 0U);
                ctx.Z = (_168 == 0U);
                ctx.R0 = _168;
                uint sp_67 = ctx.R13;
                uint _169 = sp_67;
                ctx.R3 = Memory.Read32(_169);
                ctx.R4 = Memory.Read32((_169 + 4U));
                ctx.R5 = Memory.Read32((_169 + 8U));
                uint _170 = Memory.Read32((_169 + 12U));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_169, 4, false);
                ctx.R13 = (sp_67 + 16U);
                Scheduler.Cycles += CPUTiming.JumpCycles(_170, (_170 & 1U) != 0U);
                if ((_170 & 4294967294U) != _132) switch (_170 & 4294967294U)
                {
                    case 33949088U: goto L3;
                    case 33949092U: goto L4;
                    case 33949096U: goto L5;
                    case 33949108U: goto L6;
                    case 33949128U: goto L7;
                    case 33949136U: goto L8;
                    case 33949152U: goto L9;
                    case 33949162U: goto L10;
                    case 33949166U: goto L11;
                    default:
                    {
                        if ((_170 & 4294967294U) - (uint)33949046U < (uint)146)
                        throw Recomp.JumpError("FUN_02060574", 33949134U, _170);
                        uint _171 = ctx.R14;
                        Recomp.IndirectJump(ctx, _170);
                        Recomp.TailJump(ctx, _171, _132);
                        break;
                    }
                }
                ctx.WriteCPSR(((ctx.CPSR & 4294967263U) | ((_170 & 1U) << 5)), 255);
                return;
            }
            // Reads the byte at offset 20 from 35242264 as an unsigned index of 0 to 255. That
            // index selects a byte from the table at 35242200.
            L8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33949120U, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33949184U);
            ctx.R0 = 35242264U;
            ctx.R1 = Memory.Read8((ctx.R0 + 20U));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33949188U);
            ctx.R0 = 35242200U;
            // The table byte is sign-extended, so stored values 128 to 255 become negative in R0.
            ctx.R0 = (uint)(int)(sbyte)Memory.Read8((ctx.R0 + ctx.R1));
            uint _172 = (uint)ctx.R0;
            uint _173 = 0U;
            uint _174 = (_172 - _173);
            ctx.N = ((_174 & 2147483648U) != 0U);
            ctx.Z = (_174 == 0U);
            ctx.C = (_172 >= _173);
            ctx.V = (int)((_172 ^ _173) & (_172 ^ _174)) < 0;
            // After comparing with 0, N equal to V means the signed value is at least 0, which
            // goes to L9. A negative value returns 2 here.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33949152U, true);
            }
            else
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33949120U, 2, true);
                uint _175 = 2U;
                ctx.N = ((_175 & 2147483648U) != 0U);
                ctx.Z = (_175 == 0U);
                ctx.R0 = _175;
                uint sp_80 = ctx.R13;
                uint _176 = sp_80;
                ctx.R3 = Memory.Read32(_176);
                ctx.R4 = Memory.Read32((_176 + 4U));
                ctx.R5 = Memory.Read32((_176 + 8U));
                uint _177 = Memory.Read32((_176 + 12U));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_176, 4, false);
                ctx.R13 = (sp_80 + 16U);
                Scheduler.Cycles += CPUTiming.JumpCycles(_177, (_177 & 1U) != 0U);
                if ((_177 & 4294967294U) != _132) switch (_177 & 4294967294U)
                {
                    case 33949088U: goto L3;
                    case 33949092U: goto L4;
                    case 33949096U: goto L5;
                    case 33949108U: goto L6;
                    case 33949128U: goto L7;
                    case 33949136U: goto L8;
                    case 33949152U: goto L9;
                    case 33949162U: goto L10;
                    case 33949166U: goto L11;
                    default:
                    {
                        if ((_177 & 4294967294U) - (uint)33949046U < (uint)146)
                        throw Recomp.JumpError("FUN_02060574", 33949150U, _177);
                        uint _178 = ctx.R14;
                        Recomp.IndirectJump(ctx, _177);
                        Recomp.TailJump(ctx, _178, _132);
                        break;
                    }
                }
                ctx.WriteCPSR(((ctx.CPSR & 4294967263U) | ((_177 & 1U) << 5)), 255);
                return;
            }
            // Relies on Z left by the compare at L8. A value of 0, 2 or 8 falls to L10 and returns
            // 4; any other non-negative value jumps to L11 and returns 3. For example, 5 fails all
            // three tests and returns 3.
            L9:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33949152U, 1, true);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33949162U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33949152U, 2, true);
                uint _179 = (uint)ctx.R0;
                uint _180 = 2U;
                uint _181 = (_179 - _180);
                ctx.Z = (_181 == 0U);
                ctx.C = (_179 >= _180);
                ctx.V = (int)((_179 ^ _180) & (_179 ^ _181)) < 0;
                // Each equality test overwrites Z, so the next test starts from a fresh compare of
                // R0.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33949162U, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33949152U, 2, true);
                    uint _182 = (uint)ctx.R0;
                    uint _183 = 8U;
                    uint _184 = (_182 - _183);
                    ctx.Z = (_184 == 0U);
                    ctx.C = (_182 >= _183);
                    ctx.V = (int)((_182 ^ _183) & (_182 ^ _184)) < 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33949166U, true);
                        goto L11;
                    }
                }
            }
            // Returns 4, the same code the 75 match at L5 produces.
            L10:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33949152U, 2, true);
            uint _185 = 4U;
            ctx.N = ((_185 & 2147483648U) != 0U);
            ctx.Z = (_185 == 0U);
            ctx.R0 = _185;
            uint sp_92 = ctx.R13;
            uint _186 = sp_92;
            ctx.R3 = Memory.Read32(_186);
            ctx.R4 = Memory.Read32((_186 + 4U));
            ctx.R5 = Memory.Read32((_186 + 8U));
            uint _187 = Memory.Read32((_186 + 12U));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_186, 4, false);
            ctx.R13 = (sp_92 + 16U);
            Scheduler.Cycles += CPUTiming.JumpCycles(_187, (_187 & 1U) != 0U);
            if ((_187 & 4294967294U) != _132) switch (_187 & 4294967294U)
            {
                case 33949088U: goto L3;
                case 33949092U: goto L4;
                case 33949096U: goto L5;
                case 33949108U: goto L6;
                case 33949128U: goto L7;
                case 33949136U: goto L8;
                case 33949152U: goto L9;
                case 33949162U: goto L10;
                case 33949166U: goto L11;
                default:
                {
                    if ((_187 & 4294967294U) - (uint)33949046U < (uint)146)
                    throw Recomp.JumpError("FUN_02060574", 33949164U, _187);
                    uint _188 = ctx.R14;
                    Recomp.IndirectJump(ctx, _187);
                    Recomp.TailJump(ctx, _188, _132);
                    break;
                }
            }
            ctx.WriteCPSR(((ctx.CPSR & 4294967263U) | ((_187 & 1U) << 5)), 255);
            return;
            // Returns 3 for any non-negative table value other than 0, 2 and 8.
            L11:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33949152U, 2, true);
            uint _189 = 3U;
            ctx.N = ((_189 & 2147483648U) != 0U);
            ctx.Z = (_189 == 0U);
            ctx.R0 = _189;
            uint sp_99 = ctx.R13;
            uint _190 = sp_99;
            ctx.R3 = Memory.Read32(_190);
            ctx.R4 = Memory.Read32((_190 + 4U));
            ctx.R5 = Memory.Read32((_190 + 8U));
            uint _191 = Memory.Read32((_190 + 12U));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_190, 4, false);
            ctx.R13 = (sp_99 + 16U);
            Scheduler.Cycles += CPUTiming.JumpCycles(_191, (_191 & 1U) != 0U);
            if ((_191 & 4294967294U) != _132) switch (_191 & 4294967294U)
            {
                case 33949088U: goto L3;
                case 33949092U: goto L4;
                case 33949096U: goto L5;
                case 33949108U: goto L6;
                case 33949128U: goto L7;
                case 33949136U: goto L8;
                case 33949152U: goto L9;
                case 33949162U: goto L10;
                case 33949166U: goto L11;
                default:
                {
                    if ((_191 & 4294967294U) - (uint)33949046U < (uint)146)
                    throw Recomp.JumpError("FUN_02060574", 33949168U, _191);
                    uint _193 = ctx.R14;
                    Recomp.IndirectJump(ctx, _191);
                    Recomp.TailJump(ctx, _193, _132);
                    break;
                }
            }
            // No return statement follows this exit because the method body ends here.
            ctx.WriteCPSR(((ctx.CPSR & 4294967263U) | ((_191 & 1U) << 5)), 255);
        }
    }
}
