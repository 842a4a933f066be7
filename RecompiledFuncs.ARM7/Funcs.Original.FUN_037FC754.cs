/*
 * Runs an ARM7 routine that takes a pointer in R0 and a value in R1, keeping them in R5 and R4
 * across its calls. It pushes R3-R5 and LR onto the emulated stack. It then reads the word at
 * offset 20 of a structure whose address is held in the literal word at 0x037FC7A8. If that word
 * is nonzero, it calls FUN_037FCBAC, sets bit 7 of the first word at R0, stores R1 at R0+4 and 1
 * at R0+72, and calls FUN_037FCC4C. If the word is zero, it calls FUN_037FC7B0 with R1 as the
 * argument instead. Both paths pop the frame and return through the popped LR.
 */
#nullable disable
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches function name in source")]
public static partial class Funcs {
    public static partial class Original {
        // @nref 0x037FC754
        // @alts FUN_037FC754
        public static void FUN_037FC754(RecompContext ctx) {
            Recomp.NoteEntry(0x037FC754);
            uint returnPC = ctx.R14 & ~1u;
            // A pending resume at one of these return addresses jumps straight to the code after
            // that call and skips the prologue, so the epilogue later pops the frame that was
            // pushed on the earlier run.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x037FC778)) goto resume_L0;
                if (Recomp.TakePendingResume(0x037FC794)) goto resume_L1;
                if (Recomp.TakePendingResume(0x037FC798)) goto resume_L2;
                if (Recomp.TakePendingResume(0x037FC7A0)) goto resume_L3;
            }
            Cycles += 18;
            Recomp.NoteBlock(ctx, 0x037FC754);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x037FC754);
            // The push order matches ARM STMDB of R3, R4, R5, LR: R3 goes to the lowest address,
            // so the epilogue's reads at +0 to +12 restore the same registers.
            uint sp_0 = ctx.R13 - 16;
            Memory.Write32(sp_0 + 0, ctx.R3);
            Memory.Write32(sp_0 + 4, ctx.R4);
            Memory.Write32(sp_0 + 8, ctx.R5);
            Memory.Write32(sp_0 + 12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(sp_0, 4);
            ctx.R13 -= 16;
            ctx.R2 = Loads.Word(0x037FC7A8);
            // The arguments move into R5 and R4 because the calls below return their results in R0
            // and may change R1-R3.
            ctx.R5 = ctx.R0;
            ctx.R2 = Loads.Word(ctx.R2 + 20);
            ctx.R4 = ctx.R1;
            { uint _fa = ctx.R2; uint _fb = 0; uint _fc = _fa - _fb; ctx.N = (int)_fc < 0; ctx.Z = _fc == 0; ctx.C = _fa >= _fb; ctx.V = (((_fa ^ _fb) & (_fa ^ _fc)) >> 31) != 0; }
            if (ctx.Z) {
                Cycles += 4;
                goto resume_L2;
            }
            Cycles += 6;
            ctx.R1 = Loads.Word(0x037FC7AC);
            Cycles += 4;
            // LR and the active-call record both carry the address after the call, so an unwind
            // raised inside the callee can name 0x037FC778 as the place to resume.
            ctx.R14 = 0x037FC778;
            Recomp.PushActiveCall(0x037FC778);
            Funcs.FUN_037FCBAC(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame is not the resume target, return at once,
            // leaving the pushed frame unpopped.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC778))
                return;
        resume_L0:;
            Cycles += 16;
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = 1;
            // Bit 7 (0x80) is set in the first word, so 0x05 becomes 0x85; it is written back
            // together with R4 at offset 4 as one paired store.
            ctx.R2 = ctx.R0 | 128;
            uint br_0 = ctx.R5;
            Memory.Write32(br_0 + 0, ctx.R2);
            Memory.Write32(br_0 + 4, ctx.R4);
            Cycles -= CPUTiming.SequentialSaving(br_0, 2);
            ctx.R0 = ctx.R5;
            Memory.Write32(ctx.R5 + 72, ctx.R1);
            Cycles += 4;
            ctx.R14 = 0x037FC794;
            Recomp.PushActiveCall(0x037FC794);
            Funcs.FUN_037FCC4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC794))
                return;
        resume_L1:;
            Cycles += 2;
            Cycles += 4;
            // The nonzero path skips the FUN_037FC7B0 call and goes straight to the epilogue.
            goto resume_L3;
        resume_L2:;
            Cycles += 4;
            // On the zero path, the saved R1 argument becomes R0 for FUN_037FC7B0.
            ctx.R0 = ctx.R4;
            Cycles += 4;
            ctx.R14 = 0x037FC7A0;
            Recomp.PushActiveCall(0x037FC7A0);
            Funcs.FUN_037FC7B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC7A0))
                return;
        resume_L3:;
            Cycles += 6;
            uint tzP0 = ctx.R13;
            uint tzP6 = tzP0;
            ctx.R3 = Memory.Read32(tzP0 + 0);
            ctx.R4 = Memory.Read32(tzP0 + 4);
            ctx.R5 = Memory.Read32(tzP0 + 8);
            ctx.R14 = Memory.Read32(tzP0 + 12);
            Cycles -= CPUTiming.SequentialSaving(tzP6, 4);
            ctx.R13 = tzP0 + 16;
            // The return goes through the popped LR. Reaching the caller's return address exits
            // normally, and an address at one of this routine's labels resumes there. Any other
            // address inside this routine's range throws.
            uint tz_1 = ctx.R14;
            Cycles += CPUTiming.JumpCycles(tz_1, (tz_1 & 1) != 0);
            if ((tz_1 & ~1u) == returnPC)
                goto ret;
            switch (tz_1 & ~1u) {
                case 0x037FC798: goto resume_L2;
                case 0x037FC7A0: goto resume_L3;
            }
            if ((tz_1 & ~1u) >= 0x037FC756 && (tz_1 & ~1u) <= 0x037FC7A7)
                throw Recomp.JumpError("FUN_037FC754", 0x037FC7A4, tz_1);
            uint tmp_2141 = ctx.R14;
            // Any target outside the routine is dispatched as an indirect jump, and TailJump then
            // carries control back toward returnPC.
            Recomp.IndirectJump(ctx, tz_1);
            Recomp.TailJump(ctx, tmp_2141, returnPC);
        ret:;
            // Bit 0 of LR is copied into CPSR bit 5 (T), so an odd LR leaves the CPU in Thumb
            // state and an even one in ARM state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
