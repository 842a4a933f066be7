/*
 * Emulates a Thumb routine that takes four register arguments and one stack argument. First it
 * tears down two records: the nonzero words at 0x0219c078+88 and 0x0219c0f8+68 are passed to
 * FUN_020621C8 and FUN_0202F410, and each word is then cleared. Next it obtains an object through
 * FUN_02026998 and FUN_02026E04, marks the latter's result as a single 48-byte element,
 * initialises the object through FUN_02062188, and stores the arguments into it. It then waits by
 * calling FUN_020249A8 until the word at 0x0219c078+84 becomes zero. Finally it makes an indirect
 * call with R1 = 1 through the object held at 0x0219c078+88. Cycle accounting and the
 * resume/unwind handling work as they do in FUN_020621C8.
 */
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020621F0(RecompContext ctx) {
            Recomp.NoteEntry(0x020621f0);
            var lr = ctx.R14 & 0xfffffffe;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02062206)) goto resume_02062206;
                if (Recomp.TakePendingResume(0x0206220a)) goto resume_0206220a;
                if (Recomp.TakePendingResume(0x02062210)) goto resume_02062210;
                if (Recomp.TakePendingResume(0x0206221c)) goto resume_0206221c;
                if (Recomp.TakePendingResume(0x02062220)) goto resume_02062220;
                if (Recomp.TakePendingResume(0x02062228)) goto resume_02062228;
                if (Recomp.TakePendingResume(0x0206222e)) goto resume_0206222e;
                if (Recomp.TakePendingResume(0x02062240)) goto resume_02062240;
                if (Recomp.TakePendingResume(0x02062256)) goto resume_02062256;
                if (Recomp.TakePendingResume(0x0206225a)) goto resume_0206225a;
                if (Recomp.TakePendingResume(0x0206225e)) goto resume_0206225e;
                if (Recomp.TakePendingResume(0x02062270)) goto resume_02062270;
            }
            // This entry's fetch cost spans two fetch blocks, so the two charges are added
            // together.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020621e0, 8, true) + CPUTiming.FetchCycles(0x02062200, 1, true);
            Recomp.NoteBlock(ctx, 0x020621f0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020621f0);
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
            // ReadWordCycles charges for the literal-pool read that supplies the constant placed
            // in R4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02062274);
            ctx.R4 = 0x0219c078;
            // Argument registers are moved into callee-saved registers: R5 takes the first, R6 the
            // second and R7 the third.
            ctx.R5 = ctx.R0;
            ctx.R0 = Word(ctx.R4 + 88);
            ctx.R6 = ctx.R1;
            ctx.R7 = ctx.R2;
            {
                // R3, the fourth argument, lands in the slot that already holds saved R3, and it
                // is read back from [SP] when the object is filled.
                var addr = ctx.R13; Memory.Write32(addr, ctx.R3);
            }
            {
                // Tests whether the word at 0x0219c078+88 is zero, and a zero skips its teardown.
                var __s = ctx.R0;
                var __d = (uint)0x00000000;
                var __r = __s - __d;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __s >= __d;
                ctx.V = (((__s ^ __d) & (__s ^ __r)) >> 31) != 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206220a, true);
                goto resume_0206220a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062200, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020621c8, true);
            ctx.R14 = 0x02062207;
            Recomp.PushActiveCall(0x02062206);
            // Passes the stored pointer in R0 to FUN_020621C8. Clearing the slot afterwards stops
            // a later pass from handling it again.
            Funcs.FUN_020621C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02062206)) return;
            resume_02062206:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062200, 2, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 88, ctx.R0);
            resume_0206220a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062200, 3, true);
            // Sets R0 = 1 as the argument to FUN_0205E4F8, with N and Z set from it.
            ctx.R0 = 1;
            {
                var __r = ctx.R0;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205e4f8, true);
            ctx.R14 = 0x02062211;
            Recomp.PushActiveCall(0x02062210);
            Funcs.FUN_0205E4F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02062210)) return;
            resume_02062210:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062200, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02062278);
            ctx.R4 = 0x0219c0f8;
            // Follows the same pattern for the word at 0x0219c0f8+68: a nonzero value goes to
            // FUN_0202F410 and is then cleared.
            ctx.R0 = Word(ctx.R4 + 68);
            {
                var __s = ctx.R0;
                var __d = (uint)0x00000000;
                var __r = __s - __d;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __s >= __d;
                ctx.V = (((__s ^ __d) & (__s ^ __r)) >> 31) != 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02062220, true);
                goto resume_02062220;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062200, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f410, true);
            ctx.R14 = 0x0206221d;
            Recomp.PushActiveCall(0x0206221c);
            Funcs.FUN_0202F410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206221c)) return;
            resume_0206221c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062200, 2, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 68, ctx.R0);
            resume_02062220:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062220, 4, true);
            ctx.R0 = 47;
            // Computes ~47 = 0xFFFFFFD0, which is -48 when signed, and passes it in R0 to
            // FUN_02026998.
            ctx.R0 = ~ctx.R0;
            {
                var __r = ctx.R0;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x02062229;
            Recomp.PushActiveCall(0x02062228);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02062228)) return;
            resume_02062228:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062220, 3, true);
            // The result stays in R4 while R0 goes to FUN_02026E04. The flags set here are
            // overwritten before any test, and Z is recomputed later.
            ctx.R4 = ctx.R0;
            {
                var __s = ctx.R4;
                var __b = (uint)0x0;
                var __r = __s + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __s;
                ctx.V = (((__s ^ __r) & (__b ^ __r)) >> 31) != 0;
                ctx.R4 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            ctx.R14 = 0x0206222f;
            Recomp.PushActiveCall(0x0206222e);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206222e)) return;
            resume_0206222e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062220, 6, true);
            // Writes 48 and 1 to words 0 and 4 of what FUN_02026E04 returned. FUN_020621C8 reads
            // these same two words back as stride and count after its own FUN_02026E04 call, so a
            // walk over this gives one 48-byte element.
            ctx.R1 = 48;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            // A zero result from FUN_02026998 skips the object setup and goes straight to the wait
            // loop.
            ctx.Z = ctx.R4 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02062256, true);
                goto resume_02062256;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062220, 3, true);
            // The object is passed to FUN_02062188 before any of its fields are written here.
            ctx.R0 = ctx.R4;
            {
                var __s = ctx.R0;
                var __b = (uint)0x0;
                var __r = __s + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __s;
                ctx.V = (((__s ^ __r) & (__b ^ __r)) >> 31) != 0;
                ctx.R0 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02062188, true);
            ctx.R14 = 0x02062241;
            Recomp.PushActiveCall(0x02062240);
            Funcs.FUN_02062188(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02062240)) return;
            resume_02062240:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062240, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206227c);
            // Fills the object. Its first word gets the pool constant and +36 gets 1. Offsets +24,
            // +32 and +40 get the first, third and fourth arguments, and +28 gets the low 16 bits
            // of the second. Offset +44 gets [SP+24], the first word the caller left on its stack
            // above this 24-byte frame.
            ctx.R0 = 0x020ffeb4;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = 1;
            Memory.Write32(ctx.R4 + 36, ctx.R0);
            Memory.Write32(ctx.R4 + 24, ctx.R5);
            Memory.Write16(ctx.R4 + 28, (ushort)ctx.R6);
            ctx.R0 = Word(ctx.R13 + 24);
            Memory.Write32(ctx.R4 + 32, ctx.R7);
            Memory.Write32(ctx.R4 + 44, ctx.R0);
            ctx.R0 = Word(ctx.R13);
            Memory.Write32(ctx.R4 + 40, ctx.R0);
            resume_02062256:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062240, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02062274);
            // R4 is reloaded because it last held the object pointer, and the wait loop needs the
            // record base.
            ctx.R4 = 0x0219c078;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206225e, true);
            goto resume_0206225e;
            resume_0206225a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062240, 2, true);
            Recomp.NoteBlock(ctx, 0x0206225a);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206225a);
            // The loop body calls FUN_020249A8 with R0 set to the nonzero word just tested.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8, true);
            ctx.R14 = 0x0206225f;
            Recomp.PushActiveCall(0x0206225e);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206225e)) return;
            resume_0206225e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062240, 1, true) + CPUTiming.FetchCycles(0x02062260, 2, true);
            // The loop itself never writes this word, so the wait ends only once FUN_020249A8 or
            // other code makes it zero.
            ctx.R0 = Word(ctx.R4 + 84);
            {
                var __s = ctx.R0;
                var __b = (uint)0x00000000;
                var __r = __s - __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __s >= __b;
                ctx.V = (((__s ^ __b) & (__s ^ __r)) >> 31) != 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206225a, true);
                goto resume_0206225a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062260, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02062274);
            // Example: if [0x0219c078+88] = P and [P] = T, the routine calls the function at
            // [T+20] with R0 = P and R1 = 1.
            ctx.R0 = 0x0219c078;
            ctx.R1 = 1;
            {
                var __r = ctx.R1;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.R1 = __r;
            }
            ctx.R0 = Word(ctx.R0 + 88);
            ctx.R2 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R2 + 20);
            var A = ctx.R2;
            ctx.R14 = 0x02062271;
            Scheduler.Cycles += CPUTiming.JumpCycles(A, (A & 1) != 0);
            ctx.R14 = 0x02062271;
            Recomp.LookupFunc(A)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02062270)) return;
            resume_02062270:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062260, 1, true);
            // Pops R3–R7 and the return address, matching the push at entry.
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
                // Labels inside the routine resume execution and any other address in range
                // throws. The range starts at 0x020621f2, and 0x020621f2 + 142 = 0x02062280 is its
                // first address outside.
                switch (__retaddr & ~(uint)1) {
                    case 0x0206220a: goto resume_0206220a;
                    case 0x02062220: goto resume_02062220;
                    case 0x02062256: goto resume_02062256;
                    case 0x0206225a: goto resume_0206225a;
                    case 0x0206225e: goto resume_0206225e;
                    case 0x02062270: goto resume_02062270;
                    case var _ when (__retaddr & ~(uint)1) - 0x020621f2 < 142: throw Recomp.JumpError("FUN_020621F0", 0x02062270, __retaddr);
                }
                // Addresses outside the routine go through IndirectJump and then TailJump, with
                // the current R14 and the entry lr.
                var __rawTarget = ctx.R14;
                Recomp.IndirectJump(ctx, __retaddr);
                Recomp.TailJump(ctx, __rawTarget, lr);
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((__retaddr & 1) << 5)), 255);
            }
        }
    }
}
