/*
 * Runs a Thumb routine on the ARM9 register file in ctx: it takes an object pointer in R0, writes
 * the constant 0x02112954 into the object's first word, and returns the same pointer in R0.
 * Between the save and restore of R3-R5 and LR, it chains four calls. The first call's result is
 * kept in R4. The block from the second call gets 0xC and 1 in its first two words. A nonzero R4
 * is passed through FUN_02058088. The final R4 is stored at object+4 and handed to FUN_0205815C.
 * Each call is followed by a resume label, so a pending resume can re-enter the body after that
 * call.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        // Addr: 0x20CF5E8 - 0x20CF634, size 0x4C bytes.
        // Calls: FUN_02026998, FUN_02026E04, FUN_02058088, FUN_0205815C
        public static void FUN_020CF5E8(RecompContext ctx)
        {
            NoteEntry(0x020CF5E8);
            // LR is captured with bit 0 cleared so that the epilogue can tell whether the popped
            // return address still matches the caller.
            uint lr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                // When a resume is pending, the prologue is skipped and control jumps to the label
                // after the call whose address matches. That label then runs with whatever
                // registers and stack ctx already holds.
                if (TakePendingResume(0x020CF5F8u)) goto resume;
                if (TakePendingResume(0x020CF5FEu)) goto resume2;
                if (TakePendingResume(0x020CF612u)) goto resume3;
                if (TakePendingResume(0x020CF614u)) goto resume4;
                if (TakePendingResume(0x020CF624u)) goto resume5;
            }
            Scheduler.Cycles += FetchCycles(0x020CF5E0, 8, true); // Thumb
            NoteBlock(ctx, 0x020CF5E8);
            // Scheduled events are serviced once the cycle count reaches NextEvent, before any
            // register or memory is changed.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CF5E8);
            // push {r3-r5, lr}
            {
                // Stores R3, R4, R5 and LR in ascending order below the old SP, then lowers SP by
                // 16; the epilogue reads the same four slots back.
                uint spOld = ctx.R13;
                uint spNew = spOld + unchecked((uint)(-0x10));
                Memory.Write32(spNew + 0, ctx.R3);
                Memory.Write32(spNew + 4, ctx.R4);
                Memory.Write32(spNew + 8, ctx.R5);
                Memory.Write32(spNew + 12, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(spNew, 4, true);
                ctx.R13 = spOld + unchecked((uint)(-0x10));
            }
            {
                // R5 keeps the incoming object pointer across all four calls; it is callee-saved,
                // so the calls leave it intact.
                uint x = ctx.R0;
                uint r = x + 0x0u;
                ctx.C = ((uint)(r) < (uint)(x)); ctx.V = (int)(((~(x ^ 0x0u)) & (x ^ r)) & 0x80000000u) != 0;
                ctx.R5 = r;
            }
            Scheduler.Cycles += ReadWordCycles(0x020CF628);
            ctx.R0 = 0x02112954u;
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = 0xBu;
            {
                // Bitwise NOT of 0xB gives 0xFFFFFFF4, which is -12 as a signed value, passed in
                // R0 to FUN_02026998.
                uint r = ~ctx.R0;
                ctx.N = ((int)(r) < 0); ctx.Z = (r == 0);
                ctx.R0 = r;
            }
            Scheduler.Cycles += JumpCycles(0x02026998, true);
            // The return address has bit 0 set, marking it as Thumb; it points at the instruction
            // after the call.
            ctx.R14 = 0x020CF5F9u;
            PushActiveCall(0x020CF5F8);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            // If a call unwinds and the resume point cannot be taken here, the method returns at
            // once without restoring the stack.
            if (IsUnwinding && !TryResumeAt(0x020CF5F8u)) return;
        resume:
            Scheduler.Cycles += FetchCycles(0x020CF5E0, 3, true); // Thumb
            {
                // R4 keeps the first call's result; R0 still holds it when FUN_02026E04 is called.
                uint x = ctx.R0;
                uint r = x + 0x0u;
                ctx.N = ((int)(r) < 0); ctx.Z = (r == 0); ctx.C = ((uint)(r) < (uint)(x)); ctx.V = (int)(((~(x ^ 0x0u)) & (x ^ r)) & 0x80000000u) != 0;
                ctx.R4 = r;
            }
            Scheduler.Cycles += JumpCycles(0x02026E04, true);
            ctx.R14 = 0x020CF5FFu;
            PushActiveCall(0x020CF5FE);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CF5FEu)) return;
        resume2:
            Scheduler.Cycles += FetchCycles(0x020CF5E0, 1, true) + FetchCycles(0x020CF600, 5, true); // Thumb
            ctx.R1 = 0xCu;
            // Treats R0 from FUN_02026E04 as a pointer and writes 0xC to its first word and 1 to
            // the next word.
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x1u;
            Memory.Write32(ctx.R0 + 0x4u, ctx.R1);
            {
                uint t = ctx.R4;
                ctx.Z = t == 0u;
            }
            // A zero result from the first call skips FUN_02058088, so resume4 runs with R4 = 0
            // and stores 0 at object+4.
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020CF614, true);
                goto resume4;
            }
            Scheduler.Cycles += FetchCycles(0x020CF600, 4, true) + ReadWordCycles(0x020CF62C);
            ctx.R1 = 0x02112872u;
            {
                // FUN_02058088 receives the first call's result in R0 and 0x02112872 in R1; its
                // return value replaces R4.
                uint x = ctx.R4;
                uint r = x + 0x0u;
                ctx.N = ((int)(r) < 0); ctx.Z = (r == 0); ctx.C = ((uint)(r) < (uint)(x)); ctx.V = (int)(((~(x ^ 0x0u)) & (x ^ r)) & 0x80000000u) != 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += JumpCycles(0x02058088, true);
            ctx.R14 = 0x020CF613u;
            PushActiveCall(0x020CF612);
            Funcs.FUN_02058088(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CF612u)) return;
        resume3:
            Scheduler.Cycles += FetchCycles(0x020CF600, 1, true);
            ctx.R4 = ctx.R0;
        resume4:
            Scheduler.Cycles += FetchCycles(0x020CF600, 6, true) + FetchCycles(0x020CF620, 2, true);
            ctx.R3 = 0x1u;
            Scheduler.Cycles += ReadWordCycles(0x020CF630);
            ctx.R1 = 0x05000400u;
            {
                // Argument setup for FUN_0205815C: R0 = R4, R1 = 0x05000400, R2 = 0, and R3 = 1
                // shifted left by 8, which is 0x100.
                uint x = ctx.R4;
                uint r = x + 0x0u;
                ctx.V = (int)(((~(x ^ 0x0u)) & (x ^ r)) & 0x80000000u) != 0;
                ctx.R0 = r;
            }
            ctx.R2 = 0x0u;
            {
                uint y = ctx.R3 << 8;
                ctx.N = ((int)(y) < 0); ctx.Z = (y == 0); ctx.C = ((ctx.R3 & 0x01000000u) != 0); ctx.R3 = y;
            }
            // R4 is written to object+4 before the call, so the field is already set while
            // FUN_0205815C runs.
            Memory.Write32(ctx.R5 + 0x4u, ctx.R4);
            Scheduler.Cycles += JumpCycles(0x0205815C, true);
            ctx.R14 = 0x020CF625u;
            PushActiveCall(0x020CF624);
            Funcs.FUN_0205815C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CF624u)) return;
        resume5:
            Scheduler.Cycles += 1 + FetchCycles(0x020CF620, 2, true); // Thumb
            {
                // The object pointer saved in R5 becomes the return value in R0.
                uint x = ctx.R5;
                uint r = x + 0x0u;
                ctx.N = ((int)(r) < 0); ctx.Z = (r == 0); ctx.C = ((uint)(r) < (uint)(x)); ctx.V = (int)(((~(x ^ 0x0u)) & (x ^ r)) & 0x80000000u) != 0;
                ctx.R0 = r;
            }
            // pop {r3-r5, pc}
            {
                uint spSrc = ctx.R13;
                uint spAddr = spSrc;
                ctx.R3 = Memory.Read32(spAddr + 0);
                ctx.R4 = Memory.Read32(spAddr + 4);
                ctx.R5 = Memory.Read32(spAddr + 8);
                uint __lrRestore = Memory.Read32(spAddr + 12);
                Scheduler.Cycles -= SequentialSaving(spAddr, 4, false);
                ctx.R13 = spSrc + 0x10u;
                Scheduler.Cycles += JumpCycles(__lrRestore, (__lrRestore & 1) != 0);
                // A popped address that differs from the entry LR means that the stacked return
                // slot was changed while the body ran.
                if ((__lrRestore & ~1u) != lr)
                {
                    // 0x020CF614 is the resume4 label, so a return there jumps back into the body
                    // instead of leaving.
                    if ((__lrRestore & ~1u) == 0x020CF614u) goto resume4;
                    // The unsigned subtraction makes one compare cover the range: 0x020CF5EA +
                    // 0x4A = 0x020CF634, so any address from 0x020CF5EA up to 0x020CF633 throws.
                    // Addresses below the start wrap to large values and pass.
                    if ((__lrRestore & ~1u) - 0x020CF5EAu < 0x4Au) throw JumpError("FUN_020CF5E8", 0x020CF626u, __lrRestore);
                    uint __caller = ctx.R14;
                    // Any other address is entered as an indirect jump. TailJump then gets the LR
                    // read before the jump and the entry LR.
                    IndirectJump(ctx, __lrRestore);
                    TailJump(ctx, __caller, lr);
                }
                // CPSR bit 5, the Thumb flag, is set from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__lrRestore & 1u) << 5), 0xff);
                return;
            }
        }
    }
}
