/*
 * Three ARM9 Thumb routines run directly on a RecompContext. Each one charges fetch, branch and
 * store cycles to ARM9.Scheduler, checks for pending events at block heads, and keeps the emulated
 * stack in ARM9.Memory in step with ctx.R13. FUN_02006B24 and FUN_02006B68 wrap work on a
 * structure between FUN_02004984 and FUN_02004998, passing the first call's R0 result on to the
 * second. Both can finish with FUN_02006450, followed by FUN_02006564 when that returns nonzero.
 * FUN_02006BB0 makes no calls; it scans a byte buffer backwards and returns an index. Every call
 * site records its return address, so an unwinding callee can re-enter its routine mid-body
 * through the labels matched at entry.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using ARM = LibRecomp.ARM9;
using ARM9 = NTRModern.ARM9;
using Loads = LibRecomp.ARM9.Loads;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function FUN_02006B24 @ 0x2006b24
        public static void FUN_02006B24(RecompContext ctx)
        {
            // Records entry at the routine's own address before any resume handling, so both fresh
            // calls and re-entries are noted.
            ARM.Recomp.NoteEntry(0x2006B24);
            uint sp;
            // Caller's link register with the Thumb bit cleared. The epilogue compares the popped
            // return value against it to tell a plain return from a redirected one.
            uint returnAddress = ctx.R14 & ~1u;
            uint returnTo;
            uint target;
            uint linkRegister;
            // While an unwind is resuming, each TakePendingResume checks one in-body address and
            // jumps to its label. 33581868 is 0x2006B2C, just past the first call. Jumping skips
            // the prologue, so the frame that was already pushed is reused.
            if (ARM.Recomp.HasPendingResume) {
              if (ARM.Recomp.TakePendingResume(33581868)) goto L0;
              if (ARM.Recomp.TakePendingResume(33581880)) goto L1;
              if (ARM.Recomp.TakePendingResume(33581882)) goto L2;
              if (ARM.Recomp.TakePendingResume(33581890)) goto L3;
              if (ARM.Recomp.TakePendingResume(33581902)) goto L4;
              if (ARM.Recomp.TakePendingResume(33581906)) goto L5;
              if (ARM.Recomp.TakePendingResume(33581914)) goto L6;
              if (ARM.Recomp.TakePendingResume(33581922)) goto L7;
            }
            // The entry block's fetch cost is charged first. HandleEvents runs only once the
            // running cycle count reaches the scheduler's next event.
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B20u, 4, true));
            ARM.Recomp.NoteBlock(ctx, 0x2006B24);
            if ((long)ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent) {
              ARM.Recomp.HandleEvents(ctx, 0x2006B24u);
            }
            sp = ctx.R13;
            {
              // Emulates PUSH {R3,R4,R5,LR}: four words are stored upward from sp-16, then
              // SequentialSaving refunds the cheaper cost of a burst store before SP is lowered.
              uint _addr = (uint)(sp - 16u);
              ARM9.Memory.Write32(_addr, (uint)(uint)ctx.R3);
              ARM9.Memory.Write32(_addr + 4, (uint)(uint)ctx.R4);
              ARM9.Memory.Write32(_addr + 8, (uint)(uint)ctx.R5);
              ARM9.Memory.Write32(_addr + 12, (uint)(uint)ctx.R14);
            }
            ARM9.Scheduler.Cycles -= (long)(ARM.CPUTiming.SequentialSaving((sp - 16u), 4, true));
            ctx.R13 = (sp - 16u);
            {
              // LR gets 0x2006B2D, the return point after the call, with bit 0 set so execution
              // stays in Thumb state.
              ctx.R14 = 33581869u;
            }
            // Copy done as ADDS #0, so R5 keeps the argument pointer across both calls. C and V
            // always come out clear because nothing is added.
            ctx.R5 = (ctx.R0);
            ctx.R5 = (ctx.R5 + 0u);
            ctx.N = (int)(ctx.R5) < 0; ctx.Z = (uint)(ctx.R5) == 0u; ctx.C = ((uint)ctx.R5) < ((uint)ctx.R0); ctx.V = (int)((uint)((ctx.R0) ^ (ctx.R5)) & (uint)(((0u)) ^ (ctx.R5))) < 0;
            ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(33573252u, false));
            // PushActiveCall and PopActiveCall bracket each call with its return address. If the
            // callee leaves the engine unwinding and TryResumeAt does not claim this address, the
            // routine returns at once without running the rest.
            ARM.Recomp.PushActiveCall(33581868u);
            Funcs.FUN_02004984(ctx);
            ARM.Recomp.PopActiveCall();
            if (ARM.Recomp.IsUnwinding && !ARM.Recomp.TryResumeAt(33581868u)) {
                return;
            }
            L0:
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B20u, 4, true));
            // Tests bit 3 (mask 8) of the word at R5+20. R1 becomes 1 when the bit is set and 0
            // when it is clear.
            ctx.R2 = (Loads.Word((ctx.R5 + 20u)));
            ctx.R1 = (8u);
            ctx.Z = ((ctx.R2 & ctx.R1)) == 0u;
            if ((ctx.R2 & ctx.R1) == 0) {
              ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(0x2006B38u, true));
              goto L1;
            }
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B20u, 2, true));
            ctx.R1 = (1u);
            ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(0x2006B3Au, true));
            goto L2;
            L1:
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B20u, 1, true));
            ctx.R1 = (0u);
            L2:
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B20u, 3, true));
            // R4 is the inverse of R1: 1 when the bit was clear, 0 when it was set. It survives
            // the later calls and becomes the return value.
            ctx.R4 = (1u);
            ctx.Z = ((ctx.R1)) == 0u;
            if ((ctx.R1) != 0) {
              ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B40u, 1, true));
              ctx.R4 = (0u);
            } else {
              ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(0x2006B42u, true));
              goto L3;
            }
            L3:
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B40u, 2, true));
            ctx.N = (int)((ctx.R4) - (0u)) < 0; ctx.Z = ((ctx.R4) - (0u)) == 0u; ctx.C = ((ctx.R4)) >= ((0u)); ctx.V = (int)((uint)((ctx.R4) ^ (0u)) & (uint)(((ctx.R4)) ^ ((ctx.R4) - (0u)))) < 0;
            // When the bit was already clear (R4 = 1), the store is skipped. Otherwise the word at
            // R5+20 is reread and written back with bit 3 cleared, for example 0x1C becomes 0x14.
            if ((ctx.R4) != 0) {
              ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(0x2006B4Eu, true));
              goto L4;
            }
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B40u, 4, true));
            ctx.R2 = (Loads.Word((ctx.R5 + 20u)));
            ctx.R1 = (8u);
            ctx.R2 = (ctx.R2 & ~(ctx.R1));
            ctx.N = (int)(ctx.R2) < 0; ctx.Z = (uint)(ctx.R2) == 0u;
            {
              uint _val = (uint)(ctx.R2);
              uint _addr = (uint)((ctx.R5 + 20u));
              ARM9.Memory.Write32(_addr, _val);
            }
            L4:
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B40u, 2, true));
            ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(0x2004998u, false));
            // R0 still holds what FUN_02004984 returned, so that value is handed to FUN_02004998.
            ctx.R14 = 33581907u;
            ARM.Recomp.PushActiveCall(33581906u);
            Funcs.FUN_02004998(ctx);
            ARM.Recomp.PopActiveCall();
            if (ARM.Recomp.IsUnwinding && !ARM.Recomp.TryResumeAt(33581906u)) {
                return;
            }
            L5:
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B40u, 4, true));
            // Calls FUN_02006450 with R0 set to the saved argument pointer and R1 set to 1. A
            // nonzero result leads to a call of FUN_02006564; a zero result goes straight to the
            // epilogue.
            ctx.R0 = (ctx.R5);
            ctx.R1 = (0u);
            ctx.R0 = (ctx.R0 + ctx.R1);
            ctx.C = ((ctx.R0)) < ((ctx.R5)); ctx.V = (int)((uint)((ctx.R5) ^ (ctx.R0)) & (uint)(((0u)) ^ (ctx.R0))) < 0;
            ctx.R1 = (1u);
            ctx.N = (int)(ctx.R1) < 0; ctx.Z = (uint)(ctx.R1) == 0u;
            ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(0x2006450u, true));
            ctx.R14 = 33581915u;
            ARM.Recomp.PushActiveCall(33581914u);
            Funcs.FUN_02006450(ctx);
            ARM.Recomp.PopActiveCall();
            if (ARM.Recomp.IsUnwinding && !ARM.Recomp.TryResumeAt(33581914u)) {
                return;
            }
            L6:
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B40u, 2, true));
            ctx.N = (int)((ctx.R0) - (0u)) < 0; ctx.Z = ((ctx.R0) - (0u)) == 0u; ctx.C = ((ctx.R0)) >= ((0u)); ctx.V = (int)((uint)((ctx.R0) ^ (0u)) & (uint)(((ctx.R0)) ^ ((ctx.R0) - (0u)))) < 0;
            if ((ctx.R0) != 0) {
              ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B40u, 1, true) + ARM.CPUTiming.FetchCycles(0x2006B60u, 1, true));
              ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(33580388u, true));
              ctx.R14 = 33581923u;
              ARM.Recomp.PushActiveCall(33581922u);
              Funcs.FUN_02006564(ctx);
              ARM.Recomp.PopActiveCall();
              if (ARM.Recomp.IsUnwinding && !ARM.Recomp.TryResumeAt(33581922u)) {
                  return;
              }
            } else {
              ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(0x2006B62u, true));
              goto L7;
            }
            L7:
            do {
              // The do-while emulates POP {R3,R4,R5,PC}. R0 = R4 sets the return value before the
              // registers are restored. The loop repeats only when the popped address is this very
              // block (0x2006B62).
              ARM9.Scheduler.Cycles += (1 + ARM.CPUTiming.FetchCycles(0x2006B60u, 2, true));
              ctx.R0 = (ctx.R4);
              ctx.R0 = (ctx.R0 + 0u);
              ctx.N = (int)(ctx.R0) < 0; ctx.Z = (uint)(ctx.R0) == 0u; ctx.C = ((ctx.R0)) < ((ctx.R4)); ctx.V = (int)((uint)((ctx.R4) ^ (ctx.R0)) & (uint)(((0u)) ^ (ctx.R0))) < 0;
              sp = ctx.R13;
              ctx.R3 = (ARM9.Memory.Read32(sp));
              ctx.R4 = (ARM9.Memory.Read32(sp + 4u));
              ctx.R5 = (ARM9.Memory.Read32(sp + 8u));
              returnTo = (ARM9.Memory.Read32(sp + 12u));
              ARM9.Scheduler.Cycles -= (long)(ARM.CPUTiming.SequentialSaving(sp, 4, false));
              ctx.R13 = (sp + 16u);
              ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0));
              // A popped address equal to the entry LR is the normal return. An address matching
              // an in-body label instead continues at that label, as a branch on the hardware
              // would.
              if ((returnTo & ~1u) == returnAddress) {
                goto L8;
              }
              target = returnTo & ~1u;
              if (target == 33581880) {
                goto L1;
              } else if (target == 33581882) {
                goto L2;
              } else if (target == 33581890) {
                goto L3;
              } else if (target == 33581902) {
                goto L4;
              }
            } while (target == 33581922);
            // Any other address inside the routine's 0x40-byte span has no label to reach, so it
            // raises JumpError. Addresses outside the span are dispatched through IndirectJump,
            // then TailJump, which receives the current LR and the entry return address.
            if ((returnTo & ~1u) - 33581862u < 0x40u) {
                throw ARM.Recomp.JumpError("FUN_02006B24", 33581924u, returnTo);
            }
            linkRegister = ctx.R14;
            ARM.Recomp.IndirectJump(ctx, returnTo);
            ARM.Recomp.TailJump(ctx, linkRegister, returnAddress);
            // Sets CPSR bit 5, the Thumb T bit, from bit 0 of the popped address, so the state
            // switch on return is handled.
            L8:
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((returnTo & 1u) << 5)), 255);
        }

        // Function FUN_02006B68 @ 0x2006b68
        public static void FUN_02006B68(RecompContext ctx)
        {
            ARM.Recomp.NoteEntry(0x2006B68);
            uint sp;
            uint returnAddress = ctx.R14 & ~1u;
            uint returnTo;
            uint target;
            uint linkRegister;
            // Same entry scheme as FUN_02006B24: resume labels are checked before the prologue.
            // 33581948 is 0x2006B7C, just past the first call.
            if (ARM.Recomp.HasPendingResume) {
              if (ARM.Recomp.TakePendingResume(33581948)) goto L0;
              if (ARM.Recomp.TakePendingResume(33581968)) goto L1;
              if (ARM.Recomp.TakePendingResume(33581974)) goto L2;
              if (ARM.Recomp.TakePendingResume(33581976)) goto L3;
              if (ARM.Recomp.TakePendingResume(33581982)) goto L4;
              if (ARM.Recomp.TakePendingResume(33581990)) goto L5;
              if (ARM.Recomp.TakePendingResume(33581998)) goto L6;
            }
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B60u, 8, true));
            ARM.Recomp.NoteBlock(ctx, 0x2006B68);
            if ((long)ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent) {
              ARM.Recomp.HandleEvents(ctx, 0x2006B68u);
            }
            sp = ctx.R13;
            {
              // Emulates PUSH {R4,R5,R6,LR}, with the same burst-store refund as the other
              // prologues.
              uint _addr = (uint)(sp - 16u);
              ARM9.Memory.Write32(_addr, (uint)(uint)ctx.R4);
              ARM9.Memory.Write32(_addr + 4, (uint)(uint)ctx.R5);
              ARM9.Memory.Write32(_addr + 8, (uint)(uint)ctx.R6);
              ARM9.Memory.Write32(_addr + 12, (uint)(uint)ctx.R14);
            }
            ARM9.Scheduler.Cycles -= (long)(ARM.CPUTiming.SequentialSaving((sp - 16u), 4, true));
            ctx.R13 = (sp - 16u);
            // R6 holds the first argument, R4 the pointer loaded from its offset 8, and R5 the
            // second argument. R0 = 4 serves as the bit mask and, on the set path, as the argument
            // to FUN_02004984.
            ctx.R6 = (ctx.R0);
            ctx.R4 = (Loads.Word((ctx.R6 + 8u)));
            ctx.R0 = (4u);
            ctx.R2 = (Loads.Word((ctx.R4 + 12u)));
            ctx.R5 = (ctx.R1);
            ctx.R5 = (ctx.R5 + 0u);
            ctx.C = ((ctx.R5)) < ((ctx.R1)); ctx.V = (int)((uint)((ctx.R1) ^ (ctx.R5)) & (uint)(((0u)) ^ (ctx.R5))) < 0;
            ctx.N = (int)((ctx.R0 & ctx.R2)) < 0; ctx.Z = ((ctx.R0 & ctx.R2)) == 0u;
            // Bit 2 of the word at R4+12 picks the path. If it is clear, control jumps to L3 and
            // calls FUN_0200618C on R4; if it is set, the bracketed update below runs.
            if ((ctx.R0 & ctx.R2) == 0) {
              ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(0x2006B98u, true));
              goto L3;
            }
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B60u, 2, true));
            ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(33573252u, false));
            ctx.R14 = 33581949u;
            ARM.Recomp.PushActiveCall(33581948u);
            Funcs.FUN_02004984(ctx);
            ARM.Recomp.PopActiveCall();
            if (ARM.Recomp.IsUnwinding && !ARM.Recomp.TryResumeAt(33581948u)) {
                return;
            }
            L0:
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B60u, 2, true) + ARM.CPUTiming.FetchCycles(0x2006B80u, 8, true));
            // R6 is overwritten with FUN_02004984's result, which is later passed to FUN_02004998.
            // The first argument is not needed again on this path.
            ctx.R6 = (ctx.R0);
            // Sets bit 3 of the word at R4+12 and stores the second argument at R4+20; for
            // example, flags of 0x4 become 0xC.
            ctx.R1 = (Loads.Word((ctx.R4 + 12u)));
            ctx.R0 = (8u);
            ctx.R0 = (ctx.R0 | ctx.R1);
            {
              uint _val = (uint)(ctx.R0);
              uint _addr = (uint)((ctx.R4 + 12u));
              ARM9.Memory.Write32(_addr, _val);
            }
            {
              uint _val = (uint)(ctx.R5);
              uint _addr = (uint)((ctx.R4 + 20u));
              ARM9.Memory.Write32(_addr, _val);
            }
            // R0 = R4+24, the address 24 bytes into the structure, is the argument to
            // FUN_02003494.
            ctx.R4 = (ctx.R4 + 24u);
            ctx.N = (int)(ctx.R4) < 0; ctx.Z = (uint)(ctx.R4) == 0u; ctx.C = ((ctx.R4)) < ((ctx.R4)); ctx.V = (int)((uint)((ctx.R4) ^ (ctx.R4)) & (uint)(((0u)) ^ (ctx.R4))) < 0;
            ctx.R0 = (ctx.R4);
            ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(33567892u, true));
            ctx.R14 = 33581969u;
            ARM.Recomp.PushActiveCall(33581968u);
            Funcs.FUN_02003494(ctx);
            ARM.Recomp.PopActiveCall();
            if (ARM.Recomp.IsUnwinding && !ARM.Recomp.TryResumeAt(33581968u)) {
                return;
            }
            L1:
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B80u, 3, true));
            ctx.R0 = (ctx.R6);
            ctx.R0 = (ctx.R0 + 0u);
            ctx.N = (int)(ctx.R0) < 0; ctx.Z = (uint)(ctx.R0) == 0u; ctx.C = ((ctx.R0)) < ((ctx.R6)); ctx.V = (int)((uint)((ctx.R6) ^ (ctx.R0)) & (uint)(((0u)) ^ (ctx.R0))) < 0;
            ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(33573272u, false));
            ctx.R14 = 33581975u;
            ARM.Recomp.PushActiveCall(33581974u);
            Funcs.FUN_02004998(ctx);
            ARM.Recomp.PopActiveCall();
            if (ARM.Recomp.IsUnwinding && !ARM.Recomp.TryResumeAt(33581974u)) {
                return;
            }
            L2:
            ARM9.Scheduler.Cycles += (1 + ARM.CPUTiming.FetchCycles(0x2006B80u, 1, true));
            // Emulates POP {R4,R5,R6,PC} for the set path. A redirected return to 0x2006B98 or
            // 0x2006BAE continues at L3 or L6. Any other address within the 0x46-byte span raises
            // JumpError, and addresses outside it go through IndirectJump and TailJump before the
            // CPSR update.
            sp = ctx.R13;
            ctx.R4 = (ARM9.Memory.Read32(sp));
            ctx.R5 = (ARM9.Memory.Read32(sp + 4u));
            ctx.R6 = (ARM9.Memory.Read32(sp + 8u));
            returnTo = (ARM9.Memory.Read32(sp + 12u));
            ARM9.Scheduler.Cycles -= (long)(ARM.CPUTiming.SequentialSaving(sp, 4, false));
            ctx.R13 = (sp + 16u);
            ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0));
            if ((returnTo & ~1u) != returnAddress) {
              target = returnTo & ~1u;
              if (target == 33581976) {
                goto L3;
              } else if (target == 33581998) {
                goto L6;
              }
              if ((returnTo & ~1u) - 33581930u < 0x46u) {
                  throw ARM.Recomp.JumpError("FUN_02006B68", 33581974u, returnTo);
              }
              linkRegister = ctx.R14;
              ARM.Recomp.IndirectJump(ctx, returnTo);
              ARM.Recomp.TailJump(ctx, linkRegister, returnAddress);
            }
            // Normal return: the T bit follows bit 0 of the popped address.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((returnTo & 1u) << 5)), 255);
            return;
            L3:
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B80u, 3, true));
            // Bit-clear path: FUN_0200618C receives the structure pointer, then FUN_02006450
            // receives the first argument with R1 = 1, as in the tail of FUN_02006B24.
            ctx.R0 = (ctx.R4);
            ctx.R0 = (ctx.R0 + 0u);
            ctx.N = (int)(ctx.R0) < 0; ctx.Z = (uint)(ctx.R0) == 0u; ctx.C = ((ctx.R0)) < ((ctx.R4)); ctx.V = (int)((uint)((ctx.R4) ^ (ctx.R0)) & (uint)(((0u)) ^ (ctx.R0))) < 0;
            ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(33579404u, true));
            ctx.R14 = 33581983u;
            ARM.Recomp.PushActiveCall(33581982u);
            Funcs.FUN_0200618C(ctx);
            ARM.Recomp.PopActiveCall();
            if (ARM.Recomp.IsUnwinding && !ARM.Recomp.TryResumeAt(33581982u)) {
                return;
            }
            L4:
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006B80u, 1, true) + ARM.CPUTiming.FetchCycles(0x2006BA0u, 3, true));
            ctx.R0 = (ctx.R6);
            ctx.R0 = (ctx.R0 + 0u);
            ctx.C = ((ctx.R0)) < ((ctx.R6)); ctx.V = (int)((uint)((ctx.R6) ^ (ctx.R0)) & (uint)(((0u)) ^ (ctx.R0))) < 0;
            ctx.R1 = (1u);
            ctx.N = (int)(ctx.R1) < 0; ctx.Z = (uint)(ctx.R1) == 0u;
            ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(0x2006450u, true));
            ctx.R14 = 33581991u;
            ARM.Recomp.PushActiveCall(33581990u);
            Funcs.FUN_02006450(ctx);
            ARM.Recomp.PopActiveCall();
            if (ARM.Recomp.IsUnwinding && !ARM.Recomp.TryResumeAt(33581990u)) {
                return;
            }
            L5:
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006BA0u, 2, true));
            ctx.N = (int)((ctx.R0) - (0u)) < 0; ctx.Z = ((ctx.R0) - (0u)) == 0u; ctx.C = ((ctx.R0)) >= ((0u)); ctx.V = (int)((uint)((ctx.R0) ^ (0u)) & (uint)(((ctx.R0)) ^ ((ctx.R0) - (0u)))) < 0;
            // A nonzero result from FUN_02006450 adds a call to FUN_02006564. Whatever R0 holds
            // after the last call that ran is returned unchanged by the epilogue.
            if ((ctx.R0) != 0) {
              ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006BA0u, 2, true));
              ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(33580388u, true));
              ctx.R14 = 33581999u;
              ARM.Recomp.PushActiveCall(33581998u);
              Funcs.FUN_02006564(ctx);
              ARM.Recomp.PopActiveCall();
              if (ARM.Recomp.IsUnwinding && !ARM.Recomp.TryResumeAt(33581998u)) {
                  return;
              }
            } else {
              ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(0x2006BAEu, true));
              goto L6;
            }
            L6:
            do {
              // Epilogue for the bit-clear path. It loops only when the popped address is this
              // block itself (0x2006BAE), and a popped address of 0x2006B98 re-runs from L3.
              ARM9.Scheduler.Cycles += (1 + ARM.CPUTiming.FetchCycles(0x2006BA0u, 1, true));
              sp = ctx.R13;
              ctx.R4 = (ARM9.Memory.Read32(sp));
              ctx.R5 = (ARM9.Memory.Read32(sp + 4u));
              ctx.R6 = (ARM9.Memory.Read32(sp + 8u));
              returnTo = (ARM9.Memory.Read32(sp + 12u));
              ARM9.Scheduler.Cycles -= (long)(ARM.CPUTiming.SequentialSaving(sp, 4, false));
              ctx.R13 = (sp + 16u);
              ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0));
              if ((returnTo & ~1u) == returnAddress) {
                goto L7;
              }
              target = returnTo & ~1u;
              if (target == 33581976) {
                goto L3;
              }
            } while (target == 33581998);
            if ((returnTo & ~1u) - 33581930u < 0x46u) {
              throw ARM.Recomp.JumpError("FUN_02006B68", 33581998u, returnTo);
            }
            linkRegister = ctx.R14;
            ARM.Recomp.IndirectJump(ctx, returnTo);
            ARM.Recomp.TailJump(ctx, linkRegister, returnAddress);
            // The T bit is taken from bit 0 of the popped address.
            L7:
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((returnTo & 1u) << 5)), 255);
        }

        // Function FUN_02006BB0 @ 0x2006bb0
        public static void FUN_02006BB0(RecompContext ctx)
        {
            ARM.Recomp.NoteEntry(0x2006BB0);
            uint sp;
            uint returnAddress = ctx.R14 & ~1u;
            uint returnTo;
            uint target;
            uint linkRegister;
            // The resume labels here are loop points rather than call returns. 33582008 is
            // 0x2006BB8, the loop's decrement step.
            if (ARM.Recomp.HasPendingResume) {
              if (ARM.Recomp.TakePendingResume(33582008)) goto L0;
              if (ARM.Recomp.TakePendingResume(33582010)) goto L1;
              if (ARM.Recomp.TakePendingResume(33582028)) goto L2;
            }
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006BA0u, 4, true));
            ARM.Recomp.NoteBlock(ctx, 0x2006BB0);
            if ((long)ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent) {
              ARM.Recomp.HandleEvents(ctx, 0x2006BB0u);
            }
            sp = ctx.R13;
            {
              // Emulates PUSH {R3,R4}. Only two words are saved and LR is not among them, so the
              // epilogue returns through ctx.R14 directly.
              uint _addr = (uint)(sp - 8u);
              ARM9.Memory.Write32(_addr, (uint)(uint)ctx.R3);
              ARM9.Memory.Write32(_addr + 4, (uint)(uint)ctx.R4);
            }
            ARM9.Scheduler.Cycles -= (long)(ARM.CPUTiming.SequentialSaving((sp - 8u), 2, true));
            ctx.R13 = (sp - 8u);
            // R2 starts at R1-1 and serves as the scan index. R4 = 32 is the XOR mask applied to
            // every byte.
            ctx.R2 = (ctx.R1);
            ctx.R2 = (ctx.R2 - 1u);
            ctx.R4 = (32u);
            ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(0x2006BBAu, true));
            goto L1;
            L0:
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006BA0u, 1, true));
            // This is the loop head, and events are checked on every pass, so scheduled events
            // still run during a long scan.
            ARM.Recomp.NoteBlock(ctx, 0x2006BB8);
            if ((long)ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent) {
              ARM.Recomp.HandleEvents(ctx, 0x2006BB8u);
            }
            ctx.R2 = (ctx.R2 - 1u);
            L1:
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006BA0u, 2, true));
            // Stops when R2 <= 0 as a signed value (Z set, or N != V). V is clear, so this means
            // R2 is zero or negative; R1 = 0 makes R2 equal -1 and ends the scan at once.
            ctx.N = (int)((ctx.R2) - (0u)) < 0; ctx.Z = ((ctx.R2) - (0u)) == 0u; ctx.V = (int)((uint)((ctx.R2) ^ (0u)) & (uint)(((ctx.R2)) ^ ((ctx.R2) - (0u)))) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
              ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(0x2006BCCu, true));
              goto L2;
            }
            ARM9.Scheduler.Cycles += (ARM.CPUTiming.FetchCycles(0x2006BA0u, 1, true) + ARM.CPUTiming.FetchCycles(0x2006BC0u, 6, true));
            // Reads the byte just below index R2, that is r0[R2-1], starting at r0[R1-2]. The scan
            // continues while (byte ^ 32) lies in 161..220, checked as one unsigned compare of
            // (byte ^ 32) - 161 against 60; values below 161 wrap to large numbers and stop it.
            ctx.R3 = (ctx.R0 + ctx.R2);
            ctx.R3 = (ctx.R3 - 1u);
            ctx.R3 = (ARM9.Memory.Read8(ctx.R3));
            ctx.R3 = (ctx.R3 ^ ctx.R4);
            ctx.R3 = (ctx.R3 - 161u);
            {
              uint _cmp = (60u);
              ctx.C = ((ctx.R3)) >= ((_cmp));
            }
            if (!ctx.C) {
              ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(0x2006BB8u, true));
              goto L0;
            }
            L2:
            do {
              ARM9.Scheduler.Cycles += (1 + ARM.CPUTiming.FetchCycles(0x2006BC0u, 7, true));
              // With n = (R1-1) - R2 matching bytes found, the result is R0 = (R1-1) - (n & 1).
              // Example: R1 = 5, r0[3] matches and r0[2] does not, so R2 stops at 3, n = 1 and R0
              // = 3. With no match, n = 0 and R0 = 4.
              ctx.R3 = (ctx.R1 - 1u);
              ctx.R1 = (ctx.R3 - ctx.R2);
              ctx.R0 = (1u);
              ctx.R0 = (ctx.R0 & ctx.R1);
              ctx.N = (int)((ctx.R3) - (ctx.R0)) < 0; ctx.Z = ((ctx.R3) - (ctx.R0)) == 0u; ctx.C = ((ctx.R3)) >= ((ctx.R0)); ctx.V = (int)((uint)((ctx.R3) ^ (ctx.R0)) & (uint)(((ctx.R3)) ^ ((ctx.R3) - (ctx.R0)))) < 0;
              ctx.R0 = (ctx.R3 - ctx.R0);
              sp = ctx.R13;
              ctx.R3 = (ARM9.Memory.Read32(sp));
              ctx.R4 = (ARM9.Memory.Read32(sp + 4u));
              ARM9.Scheduler.Cycles -= (long)(ARM.CPUTiming.SequentialSaving(sp, 2, false));
              ctx.R13 = (sp + 8u);
              // Returns through the live LR rather than a popped value. The do-while repeats only
              // for a return into this block (0x2006BCC), while 0x2006BB8 or 0x2006BBA re-enter
              // the scan.
              returnTo = ctx.R14;
              ARM9.Scheduler.Cycles += (long)(ARM.CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0));
              if ((returnTo & ~1u) == returnAddress) {
                goto L3;
              }
              target = returnTo & ~1u;
              if (target == 33582008) {
                goto L0;
              } else if (target == 33582010) {
                goto L1;
              }
            } while (target == 33582028);
            // Other addresses in the 0x28-byte span raise JumpError, and addresses outside it go
            // through IndirectJump and TailJump.
            if ((returnTo & ~1u) - 33582002u < 0x28u) {
              throw ARM.Recomp.JumpError("FUN_02006BB0", 33582040u, returnTo);
            }
            linkRegister = ctx.R14;
            ARM.Recomp.IndirectJump(ctx, returnTo);
            ARM.Recomp.TailJump(ctx, linkRegister, returnAddress);
            // The T bit is taken from bit 0 of LR, the address the routine just returned through.
            L3:
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5)), 255);
        }
    }
}
