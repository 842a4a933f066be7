/*
 * Emulates a Thumb routine that takes a pointer in R0, calls FUN_02026E04, and reads a stride and
 * a count from the first two words of the R0 that call leaves. It then walks that many elements,
 * starting at the original pointer, and makes one indirect call for each. It ends by calling
 * FUN_02026CE8 with the original pointer. Every step charges emulated cycles to Scheduler.Cycles,
 * and the resume labels let an unwinding call chain re-enter partway through.
 */
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020621C8(RecompContext ctx) {
            Recomp.NoteEntry(0x020621c8);
            // Bit 0, the Thumb flag, is cleared so that the popped return address can be compared
            // with this value at the end, whatever the mode.
            var lr = ctx.R14 & 0xfffffffe;
            // A pending resume that names one of these addresses jumps straight to its label and
            // skips the push and every step before it. The addresses are tried in order and the
            // first match wins.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020621d0)) goto resume_020621d0;
                if (Recomp.TakePendingResume(0x020621d8)) goto resume_020621d8;
                if (Recomp.TakePendingResume(0x020621e0)) goto resume_020621e0;
                if (Recomp.TakePendingResume(0x020621e4)) goto resume_020621e4;
                if (Recomp.TakePendingResume(0x020621ee)) goto resume_020621ee;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020621c0, 4, true);
            Recomp.NoteBlock(ctx, 0x020621c8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020621c8);
            // Saves R3–R7 and LR in the 24 bytes below SP, and the exit pops that frame.
            var _sp = ctx.R13;
            {
                var addr = _sp - 24;
                Memory.Write32(addr + 0, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R6);
                Memory.Write32(addr + 16, ctx.R7);
                Memory.Write32(addr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            }
            ctx.R13 = _sp - 24;
            {
                // Copies R0 into R7 and sets flags as an add of zero: N and Z follow the value,
                // while C and V end up false. R7 keeps the pointer across both calls.
                var __s = ctx.R0;
                var __b = (uint)0u;
                var __r = __s + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __s;
                ctx.V = (((__s ^ __r) & (__b ^ __r)) >> 31) != 0;
                ctx.R7 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            // Setting bit 0 of the return address marks the return as Thumb. PushActiveCall
            // records the call site so an unwind can find this frame.
            ctx.R14 = (uint)0x020621d1;
            Recomp.PushActiveCall(0x020621d0);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            // While unwinding, this frame returns early unless this call site is the resume
            // target.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020621d0)) return;
            resume_020621d0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020621c0, 4, true);
            ctx.R4 = ctx.R7;
            // R0 now holds whatever FUN_02026E04 left there. Its first word becomes the stride in
            // R6 and its second word the count in R5.
            ctx.R6 = Word(ctx.R0);
            ctx.R5 = Word(ctx.R0 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020621e4, true);
            // Entering at the count test means a count of zero makes no element calls.
            goto resume_020621e4;
            resume_020621d8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020621c0, 4, true);
            Recomp.NoteBlock(ctx, 0x020621d8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020621d8);
            {
                var __s = ctx.R4;
                var __b = (uint)0x0;
                var __r = __s + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __s;
                ctx.V = (((__s ^ __r) & (__b ^ __r)) >> 31) != 0;
                ctx.R0 = __r;
            }
            // The element's first word is an address, and the word stored there is the function
            // called with R0 set to the element.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1);
            var A = ctx.R1;
            ctx.R14 = 0x020621e1;
            Scheduler.Cycles += CPUTiming.JumpCycles(A, (A & 1) != 0);
            ctx.R14 = 0x020621e1;
            // LookupFunc maps the guest address to a handler. If the call comes back unwinding and
            // this frame is not the target, the routine exits.
            Recomp.LookupFunc(A)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020621e0)) return;
            resume_020621e0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020621e0, 2, true);
            // Example: R7 = 0x1000, stride 0x10 and count 3 give calls for 0x1000, 0x1010 and
            // 0x1020, after which R5 reaches 0.
            ctx.R4 += ctx.R6;
            ctx.R5 -= 1;
            resume_020621e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020621e0, 2, true);
            ctx.Z = ctx.R5 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020621d8, true);
                goto resume_020621d8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020621e0, 3, true);
            {
                // Puts the original pointer back in R0 as the argument to FUN_02026CE8.
                var __s = ctx.R7;
                var __b = (uint)0x0;
                var __r = __s + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __s;
                ctx.V = (((__s ^ __r) & (__b ^ __r)) >> 31) != 0;
                ctx.R0 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8, true);
            ctx.R14 = 0x020621ef;
            Recomp.PushActiveCall(0x020621ee);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020621ee)) return;
            resume_020621ee:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020621e0, 1, true);
            // Pops the saved registers and return address, undoing the push at entry.
            var sp = ctx.R13;
            {
                var addr = sp;
                ctx.R3 = Memory.Read32(addr + 0);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                ctx.R6 = Memory.Read32(addr + 12);
                ctx.R7 = Memory.Read32(addr + 16);
                var __retaddr = Memory.Read32(addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = sp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(__retaddr, (__retaddr & 1) != 0);
                // A saved return address equal to the entry the return address is the normal
                // return. Bit 0 of the return address then sets the Thumb bit (0x20) in CPSR.
                if ((__retaddr & ~(uint)1) == lr) { ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((__retaddr & 1) << 5)), 255); return; }
                // A return address at one of this routine's loop labels resumes there. Any other
                // address in the range throws JumpError. The unsigned subtraction from 0x020621ca,
                // tested against 38, covers 0x020621ca through 0x020621ef. Lower addresses wrap to
                // large values and fall through.
                switch (__retaddr & ~(uint)1) {
                    case 0x020621d8: goto resume_020621d8;
                    case 0x020621e0: goto resume_020621e0;
                    case 0x020621e4: goto resume_020621e4;
                    case var _ when (__retaddr & ~(uint)1) - 0x020621ca < 38: throw Recomp.JumpError("FUN_020621C8", 0x020621ee, __retaddr);
                }
                // Any other address is jumped to indirectly, and TailJump then receives the
                // current R14 and the entry lr.
                var __rawTarget = ctx.R14;
                Recomp.IndirectJump(ctx, __retaddr);
                Recomp.TailJump(ctx, __rawTarget, lr);
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((__retaddr & 1) << 5)), 255);
            }
        }
    }
}
