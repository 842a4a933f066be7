/*
 * Runs three guest ARM Thumb routines on a RecompContext holding the registers, flags and stack
 * pointer, charging emulated cycle costs to the shared Cycles counter and letting the scheduler
 * run due events at each entry. Each routine saves registers to guest memory, loads fixed literal
 * words into registers, calls other Funcs routines in a fixed order, then restores the registers
 * and returns through the saved link value. Every call site is also a resume point. While an
 * unwind is underway a routine returns early, and on re-entry with a pending resume it jumps
 * straight to the step after the recorded call.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {

        /// <summary>
        /// Start: 0x020DDA2C
        /// End: 0x020DDAC0
        /// </summary>
        public static void FUN_020DDA2C(RecompContext ctx)
        {
            NoteEntry(0x020DDA2Cu);
            // The caller's return address, with the Thumb bit cleared, is kept so the final pop
            // can tell a plain return from a jump elsewhere.
            uint recompTailTarget = ctx.R14 & ~1u;
            // With a resume pending, each call site's return address is tried in turn and control
            // jumps to the label after the matching call, so the prologue and the earlier calls
            // are not run again.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020DDA36u)) goto L_020DDA36;
                if (TakePendingResume(0x020DDA42u)) goto L_020DDA42;
                if (TakePendingResume(0x020DDA4Cu)) goto L_020DDA4C;
                if (TakePendingResume(0x020DDA56u)) goto L_020DDA56;
                if (TakePendingResume(0x020DDA62u)) goto L_020DDA62;
                if (TakePendingResume(0x020DDA6Cu)) goto L_020DDA6C;
                if (TakePendingResume(0x020DDA76u)) goto L_020DDA76;
                if (TakePendingResume(0x020DDA80u)) goto L_020DDA80;
                if (TakePendingResume(0x020DDA8Au)) goto L_020DDA8A;
                if (TakePendingResume(0x020DDA94u)) goto L_020DDA94;
            }
            // Fetch cost is charged per 32-byte aligned block of code. 0x020DDA20 is the block
            // holding the entry address, and later steps charge 0x020DDA40, 0x020DDA60 and
            // 0x020DDA80 as the code moves through them.
            Cycles += FetchCycles(0x020DDA20, 5, true);
            NoteBlock(ctx, 0x020DDA2C);
            // Events are serviced only once the counter reaches the next scheduled event, and this
            // happens before any register is stored.
            if ((Cycles) >= NextEvent) HandleEvents(ctx, 0x020DDA2C);
            // Pushes R4, R5, R6 and the link register as four words below SP, with the lowest
            // register at the lowest address; SP moves down by 16 only after the stores.
            uint sp = ctx.R13;
            uint addr = (uint)(sp - 16);
            Write32(addr, ctx.R4);
            Write32(addr + 4, ctx.R5);
            Write32(addr + 8, ctx.R6);
            Write32(addr + 12, ctx.R14);
            // The saving for four consecutive word accesses is taken back off the counter, so the
            // push costs less than four separate stores.
            Cycles -= SequentialSaving(addr, 4, true);
            ctx.R13 = sp - 16;
            // The cycle cost of the literal-pool read is still charged, even though the loaded
            // word is written here as an immediate constant.
            Cycles += ReadWordCycles(0x020DDA98u);
            ctx.R4 = 35288568u;
            {
                uint _rn = ctx.R4;
                uint _rm = 0u;
                uint _rd = (uint)(_rn + _rm);
                ctx.N = ((int)_rd < 0);
                ctx.Z = (_rd == 0);
                ctx.C = ((_rd < _rn));
                ctx.V = ((int)((_rn ^ _rd) & (_rm ^ _rd)) < 0);
                ctx.R0 = _rd;
            }
            // The callee gets a return address with bit 0 set so it returns in Thumb state, while
            // the active-call stack records the even call-site address used for resuming.
            Cycles += JumpCycles(0x020A7EA0u, true);
            ctx.R14 = 0x020DDA37u;
            PushActiveCall(0x020DDA36u);
            Funcs.FUN_020A7EA0(ctx);
            PopActiveCall();
            // If the callee started an unwind and this call site is not where it stops, the
            // routine returns at once and leaves its frame on the guest stack; otherwise execution
            // continues below.
            if (IsUnwinding && !TryResumeAt(0x020DDA36u)) return;

        L_020DDA36:;
            // This step spans two fetch blocks, so both are charged.
            Cycles += FetchCycles(0x020DDA20, 5, true) + FetchCycles(0x020DDA40, 1, true);
            Cycles += ReadWordCycles(0x020DDA9Cu);
            ctx.R5 = 34226509u;
            Cycles += ReadWordCycles(0x020DDAA0u);
            ctx.R2 = 35288576u;
            // R0 takes R4 as it stands after the first call. The R5 value loaded above is the
            // source of R1 for every later call to FUN_0201AA80 in this routine.
            ctx.R0 = ctx.R4;
            {
                uint _rn = ctx.R5;
                uint _rm = 0u;
                uint _rd = (uint)(_rn + _rm);
                ctx.N = ((int)_rd < 0);
                ctx.Z = (_rd == 0);
                ctx.C = ((_rd < _rn));
                ctx.V = ((int)((_rn ^ _rd) & (_rm ^ _rd)) < 0);
                ctx.R1 = _rd;
            }
            Cycles += JumpCycles(0x0201AA80u, true);
            ctx.R14 = 0x020DDA43u;
            PushActiveCall(0x020DDA42u);
            Funcs.FUN_0201AA80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DDA42u)) return;

        L_020DDA42:;
            Cycles += FetchCycles(0x020DDA40, 5, true);
            Cycles += ReadWordCycles(0x020DDAA4u);
            ctx.R4 = 35288544u;
            // The calls to FUN_020AC0D0 differ in their second argument: it is 1 here and 0 for
            // the next call.
            ctx.R1 = 1u;
            {
                uint _rn = ctx.R4;
                uint _rm = 0u;
                uint _rd = (uint)(_rn + _rm);
                ctx.N = ((int)_rd < 0);
                ctx.Z = (_rd == 0);
                ctx.C = ((_rd < _rn));
                ctx.V = ((int)((_rn ^ _rd) & (_rm ^ _rd)) < 0);
                ctx.R0 = _rd;
            }
            Cycles += JumpCycles(0x020AC0D0u, true);
            ctx.R14 = 0x020DDA4Du;
            PushActiveCall(0x020DDA4Cu);
            Funcs.FUN_020AC0D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DDA4Cu)) return;

        L_020DDA4C:;
            Cycles += FetchCycles(0x020DDA40, 5, true);
            Cycles += ReadWordCycles(0x020DDAA8u);
            ctx.R2 = 35288588u;
            ctx.R0 = ctx.R4;
            {
                uint _rn = ctx.R5;
                uint _rm = 0u;
                uint _rd = (uint)(_rn + _rm);
                ctx.N = ((int)_rd < 0);
                ctx.Z = (_rd == 0);
                ctx.C = ((_rd < _rn));
                ctx.V = ((int)((_rn ^ _rd) & (_rm ^ _rd)) < 0);
                ctx.R1 = _rd;
            }
            Cycles += JumpCycles(0x0201AA80u, true);
            ctx.R14 = 0x020DDA57u;
            PushActiveCall(0x020DDA56u);
            Funcs.FUN_0201AA80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DDA56u)) return;

        L_020DDA56:;
            Cycles += FetchCycles(0x020DDA40, 5, true) + FetchCycles(0x020DDA60, 1, true);
            Cycles += ReadWordCycles(0x020DDAACu);
            ctx.R6 = 35288552u;
            ctx.R1 = 0u;
            {
                uint _rn = ctx.R6;
                uint _rm = 0u;
                uint _rd = (uint)(_rn + _rm);
                ctx.C = ((_rd < _rn));
                ctx.V = ((int)((_rn ^ _rd) & (_rm ^ _rd)) < 0);
                ctx.R0 = _rd;
            }
            ctx.N = (0 < 0);
            ctx.Z = (0 == 0);
            // R4 is cleared here, and the second call to FUN_020AB6B8 later uses it to build its
            // R1 argument.
            ctx.R4 = 0u;
            Cycles += JumpCycles(0x020AC0D0u, true);
            ctx.R14 = 0x020DDA63u;
            PushActiveCall(0x020DDA62u);
            Funcs.FUN_020AC0D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DDA62u)) return;

        L_020DDA62:;
            Cycles += FetchCycles(0x020DDA60, 5, true);
            Cycles += ReadWordCycles(0x020DDAB0u);
            ctx.R2 = 35288600u;
            ctx.R0 = ctx.R6;
            {
                uint _rn = ctx.R5;
                uint _rm = 0u;
                uint _rd = (uint)(_rn + _rm);
                ctx.N = ((int)_rd < 0);
                ctx.Z = (_rd == 0);
                ctx.C = ((_rd < _rn));
                ctx.V = ((int)((_rn ^ _rd) & (_rm ^ _rd)) < 0);
                ctx.R1 = _rd;
            }
            Cycles += JumpCycles(0x0201AA80u, true);
            ctx.R14 = 0x020DDA6Du;
            PushActiveCall(0x020DDA6Cu);
            Funcs.FUN_0201AA80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DDA6Cu)) return;

        L_020DDA6C:;
            Cycles += FetchCycles(0x020DDA60, 5, true);
            Cycles += ReadWordCycles(0x020DDAB4u);
            ctx.R6 = 35288560u;
            // R1 is 1 for the first call to FUN_020AB6B8; the second call passes R4 minus one
            // instead.
            ctx.R1 = 1u;
            {
                uint _rn = ctx.R6;
                uint _rm = 0u;
                uint _rd = (uint)(_rn + _rm);
                ctx.N = ((int)_rd < 0);
                ctx.Z = (_rd == 0);
                ctx.C = ((_rd < _rn));
                ctx.V = ((int)((_rn ^ _rd) & (_rm ^ _rd)) < 0);
                ctx.R0 = _rd;
            }
            Cycles += JumpCycles(0x020AB6B8u, true);
            ctx.R14 = 0x020DDA77u;
            PushActiveCall(0x020DDA76u);
            Funcs.FUN_020AB6B8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DDA76u)) return;

        L_020DDA76:;
            Cycles += FetchCycles(0x020DDA60, 5, true);
            Cycles += ReadWordCycles(0x020DDAB8u);
            ctx.R2 = 35288612u;
            ctx.R0 = ctx.R6;
            {
                uint _rn = ctx.R5;
                uint _rm = 0u;
                uint _rd = (uint)(_rn + _rm);
                ctx.N = ((int)_rd < 0);
                ctx.Z = (_rd == 0);
                ctx.C = ((_rd < _rn));
                ctx.V = ((int)((_rn ^ _rd) & (_rm ^ _rd)) < 0);
                ctx.R1 = _rd;
            }
            Cycles += JumpCycles(0x0201AA80u, true);
            ctx.R14 = 0x020DDA81u;
            PushActiveCall(0x020DDA80u);
            Funcs.FUN_0201AA80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DDA80u)) return;

        L_020DDA80:;
            Cycles += FetchCycles(0x020DDA80, 5, true);
            Cycles += ReadWordCycles(0x020DDABCu);
            ctx.R6 = 35288536u;
            // This is a signed subtract of one from R4. If R4 still holds the 0 set before the
            // earlier calls, R1 becomes 0xFFFFFFFF, the 32-bit pattern for -1.
            ctx.R1 = (uint)((int)ctx.R4 - 1);
            {
                uint _rn = ctx.R6;
                uint _rm = 0u;
                uint _rd = (uint)(_rn + _rm);
                ctx.N = ((int)_rd < 0);
                ctx.Z = (_rd == 0);
                ctx.C = ((_rd < _rn));
                ctx.V = ((int)((_rn ^ _rd) & (_rm ^ _rd)) < 0);
                ctx.R0 = _rd;
            }
            Cycles += JumpCycles(0x020AB6B8u, true);
            ctx.R14 = 0x020DDA8Bu;
            PushActiveCall(0x020DDA8Au);
            Funcs.FUN_020AB6B8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DDA8Au)) return;

        L_020DDA8A:;
            Cycles += FetchCycles(0x020DDA80, 5, true);
            Cycles += ReadWordCycles(0x020DDAC0u);
            ctx.R2 = 35288624u;
            ctx.R0 = ctx.R6;
            {
                uint _rn = ctx.R5;
                uint _rm = 0u;
                uint _rd = (uint)(_rn + _rm);
                ctx.N = ((int)_rd < 0);
                ctx.Z = (_rd == 0);
                ctx.C = ((_rd < _rn));
                ctx.V = ((int)((_rn ^ _rd) & (_rm ^ _rd)) < 0);
                ctx.R1 = _rd;
            }
            Cycles += JumpCycles(0x0201AA80u, true);
            ctx.R14 = 0x020DDA95u;
            PushActiveCall(0x020DDA94u);
            Funcs.FUN_0201AA80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DDA94u)) return;

        L_020DDA94:;
            // One extra cycle is added on top of the fetch charge for the pop.
            Cycles += 1 + FetchCycles(0x020DDA80, 1, true);
            // Pops R4, R5 and R6 from the frame pushed on entry and takes the fourth word as the
            // return target; SP then goes back up by 16.
            sp = ctx.R13;
            addr = sp;
            ctx.R4 = Read32(addr);
            ctx.R5 = Read32(addr + 4);
            ctx.R6 = Read32(addr + 8);
            uint target = Read32(addr + 12);
            Cycles -= SequentialSaving(addr, 4, false);
            ctx.R13 = sp + 16;
            Cycles += JumpCycles(target, (target & 1u) != 0u);
            // A target equal to the caller's return address ends as a plain return, and only the
            // Thumb state is updated.
            if ((target & ~1u) != recompTailTarget)
            {
                // A single unsigned compare checks the range, because targets below 0x020DDA2E
                // wrap to a large value. Only addresses from 0x020DDA2E up to 0x020DDAC4
                // (0x020DDA2E plus 0x96), inside this routine's own span, raise a jump error.
                if ((target & ~1u) - 0x020DDA2Eu < 0x96u)
                    throw JumpError("FUN_020DDA2C", 0x020DDA94u, target);
                // Any other target goes through the indirect-jump dispatcher. TailJump is then
                // given the link value from before that jump and the original return address.
                var __returnAddr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, __returnAddr, recompTailTarget);
            }
            // Bit 5 of CPSR is the Thumb state flag; it is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (target & 1u) << 5, 255);
        }

        /// <summary>
        /// Start: 0x020DDAC4
        /// End: 0x020DDADC
        /// </summary>
        public static void FUN_020DDAC4(RecompContext ctx)
        {
            {
                NoteEntry(0x020DDAC4u);
                uint recompTailTarget = ctx.R14 & ~1u;
                uint sp, addr, target;
                // With a single call there is one resume check instead of a label table. A pending
                // resume for 0x020DDAD6 skips the whole prologue and the call and goes straight to
                // the pop.
                if (!HasPendingResume || !TakePendingResume(0x020DDAD6u))
                {
                    Cycles += FetchCycles(0x020DDAC0, 9, true);
                    NoteBlock(ctx, 0x020DDAC4);
                    if ((Cycles) >= NextEvent) HandleEvents(ctx, 0x020DDAC4);
                    // Pushes R3 and the link register as two words and lowers SP by 8.
                    sp = ctx.R13;
                    addr = (uint)(sp - 8);
                    Write32(addr, ctx.R3);
                    Write32(addr + 4, ctx.R14);
                    Cycles -= SequentialSaving(addr, 2, true);
                    ctx.R13 = sp - 8;
                    // Zero is then stored at the new SP, over the saved R3 slot. The word at the
                    // top of the stack is 0 when the callee runs, and the later pop loads R3 from
                    // that slot rather than the value saved on entry.
                    ctx.R0 = 0u;
                    Write32(ctx.R13, ctx.R0);
                    Cycles += ReadWordCycles(0x020DDAD8u);
                    ctx.R0 = 35288636u;
                    Cycles += ReadWordCycles(0x020DDADCu);
                    ctx.R3 = 34279797u;
                    // The arguments for FUN_0201ABF0 are R0 and R3 from literal-pool words, with
                    // R1 = 5 and R2 = 76.
                    ctx.R1 = 5u;
                    {
                        // A move with flags sets only N and Z. Since 76 is positive and non-zero,
                        // both end false, and C and V keep their earlier values.
                        uint _rm = 76u;
                        ctx.N = ((int)_rm < 0);
                        ctx.Z = (_rm == 0);
                        ctx.R2 = _rm;
                    }
                    Cycles += JumpCycles(0x0201ABF0u, true);
                    ctx.R14 = 0x020DDAD7u;
                    PushActiveCall(0x020DDAD6u);
                    Funcs.FUN_0201ABF0(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020DDAD6u)) return;
                }

                Cycles += 1 + FetchCycles(0x020DDAC0, 1, true);
                sp = ctx.R13;
                addr = sp;
                // R3 comes back from the slot that was overwritten with 0, and the second word is
                // the return target.
                ctx.R3 = Read32(addr);
                target = Read32(addr + 4);
                Cycles -= SequentialSaving(addr, 2, false);
                ctx.R13 = sp + 8;
                Cycles += JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != recompTailTarget)
                {
                    // Targets from 0x020DDAC6 up to 0x020DDAE0 (0x020DDAC6 plus 0x1A) fall in this
                    // routine's own span and raise a jump error; lower addresses wrap in the
                    // unsigned subtract and pass.
                    if ((target & ~1u) - 0x020DDAC6u < 0x1Au)
                        throw JumpError("FUN_020DDAC4", 0x020DDAD6u, target);
                    var __returnAddr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, __returnAddr, recompTailTarget);
                }
                // Runs after either the plain return or the tail-jump path, setting the Thumb
                // state from bit 0 of the popped target.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (target & 1u) << 5, 255);
            }
        }

        /// <summary>
        /// Start: 0x020DDAE0
        /// End: 0x020DDB14
        /// </summary>
        public static void FUN_020DDAE0(RecompContext ctx)
        {
            NoteEntry(0x020DDAE0u);
            uint recompTailTarget = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                // There are three call sites, so three resume labels are tried in order.
                if (TakePendingResume(0x020DDAEAu)) goto L_020DDAEA;
                if (TakePendingResume(0x020DDAF4u)) goto L_020DDAF4;
                if (TakePendingResume(0x020DDAFEu)) goto L_020DDAFE;
            }
            Cycles += FetchCycles(0x020DDAE0, 5, true);
            NoteBlock(ctx, 0x020DDAE0);
            if ((Cycles) >= NextEvent) HandleEvents(ctx, 0x020DDAE0);
            // Saves R4 and the link register. R4 then holds the constant passed as R0 to both the
            // first and the second call.
            uint sp = ctx.R13;
            uint addr = (uint)(sp - 8);
            Write32(addr, ctx.R4);
            Write32(addr + 4, ctx.R14);
            Cycles -= SequentialSaving(addr, 2, true);
            ctx.R13 = sp - 8;
            Cycles += ReadWordCycles(0x020DDB00u);
            ctx.R4 = 35289096u;
            {
                uint _rn = ctx.R4;
                uint _rm = 0u;
                uint _rd = (uint)(_rn + _rm);
                ctx.N = ((int)_rd < 0);
                ctx.Z = (_rd == 0);
                ctx.C = ((_rd < _rn));
                ctx.V = ((int)((_rn ^ _rd) & (_rm ^ _rd)) < 0);
                ctx.R0 = _rd;
            }
            Cycles += JumpCycles(0x020B2548u, true);
            ctx.R14 = 0x020DDAEBu;
            PushActiveCall(0x020DDAEAu);
            Funcs.FUN_020B2548(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DDAEAu)) return;

        L_020DDAEA:;
            Cycles += FetchCycles(0x020DDAE0, 5, true);
            Cycles += ReadWordCycles(0x020DDB04u);
            ctx.R1 = 34284897u;
            Cycles += ReadWordCycles(0x020DDB08u);
            ctx.R2 = 35289084u;
            {
                uint _rn = ctx.R4;
                uint _rm = 0u;
                uint _rd = (uint)(_rn + _rm);
                ctx.N = ((int)_rd < 0);
                ctx.Z = (_rd == 0);
                ctx.C = ((_rd < _rn));
                ctx.V = ((int)((_rn ^ _rd) & (_rm ^ _rd)) < 0);
                ctx.R0 = _rd;
            }
            Cycles += JumpCycles(0x0201AA80u, true);
            ctx.R14 = 0x020DDAF5u;
            PushActiveCall(0x020DDAF4u);
            Funcs.FUN_0201AA80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DDAF4u)) return;

        L_020DDAF4:;
            // The third call builds all three arguments straight from literal-pool words, with no
            // flag-setting move, so the flags stay as they were on return from the previous call.
            Cycles += FetchCycles(0x020DDAE0, 5, true);
            Cycles += ReadWordCycles(0x020DDB0Cu);
            ctx.R0 = 35289056u;
            Cycles += ReadWordCycles(0x020DDB10u);
            ctx.R1 = 34287605u;
            Cycles += ReadWordCycles(0x020DDB14u);
            ctx.R2 = 35289108u;
            Cycles += JumpCycles(0x0201AA80u, true);
            ctx.R14 = 0x020DDAFFu;
            PushActiveCall(0x020DDAFEu);
            Funcs.FUN_0201AA80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DDAFEu)) return;

        L_020DDAFE:;
            Cycles += 1 + FetchCycles(0x020DDAE0, 1, true);
            // Pops R4 and the return target and restores SP by 8.
            sp = ctx.R13;
            addr = sp;
            ctx.R4 = Read32(addr);
            uint target = Read32(addr + 4);
            Cycles -= SequentialSaving(addr, 2, false);
            ctx.R13 = sp + 8;
            Cycles += JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != recompTailTarget)
            {
                // Targets from 0x020DDAE2 up to 0x020DDB18 (0x020DDAE2 plus 0x36) raise a jump
                // error. This bound runs four bytes past the listed end, 0x020DDB14, so it also
                // covers that last literal word.
                if ((target & ~1u) - 0x020DDAE2u < 0x36u)
                    throw JumpError("FUN_020DDAE0", 0x020DDAFEu, target);
                var __returnAddr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, __returnAddr, recompTailTarget);
            }
            // Runs after either the plain return or the tail-jump path, as in the other two
            // routines.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (target & 1u) << 5, 255);
        }
    }
}
