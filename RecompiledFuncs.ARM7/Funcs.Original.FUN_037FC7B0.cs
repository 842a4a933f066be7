/*
 * Pushes R3 and LR, then follows the literal at 0x037FC7EC to the word at offset 8 and from there
 * to a structure. It reads that structure's word at offset 152. If the word is nonzero, it clears
 * the field, calls the routine whose address the word held, and then calls FUN_037FE584. On both
 * paths it finally calls FUN_037FC7F0 before popping the frame and returning through the popped
 * LR.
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
        // @nref 0x037FC7B0
        // @alts FUN_037FC7B0
        public static void FUN_037FC7B0(RecompContext ctx) {
            Recomp.NoteEntry(0x037FC7B0);
            uint returnPC = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x037FC7DC)) goto resume_L0;
                if (Recomp.TakePendingResume(0x037FC7E0)) goto resume_L1;
                if (Recomp.TakePendingResume(0x037FC7E4)) goto resume_L2;
            }
            Cycles += 22;
            Recomp.NoteBlock(ctx, 0x037FC7B0);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x037FC7B0);
            uint sp_0 = ctx.R13 - 8;
            Memory.Write32(sp_0 + 0, ctx.R3);
            Memory.Write32(sp_0 + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(sp_0, 2);
            ctx.R13 -= 8;
            ctx.R1 = Loads.Word(0x037FC7EC);
            // This is a chain of dependent loads: the literal gives a pointer, its word at +8
            // gives another, and the word that one points to becomes the structure base in R3.
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            ctx.R3 = Loads.Word(ctx.R1);
            ctx.R2 = Loads.Word(ctx.R3 + 152);
            { uint _fa = ctx.R2; uint _fb = 0; uint _fc = _fa - _fb; ctx.N = (int)_fc < 0; ctx.Z = _fc == 0; ctx.C = _fa >= _fb; ctx.V = (((_fa ^ _fb) & (_fa ^ _fc)) >> 31) != 0; }
            // A zero in offset 152 skips both the stored-routine call and FUN_037FE584.
            if (ctx.Z) {
                Cycles += 4;
                goto resume_L1;
            }
            Cycles += 8;
            ctx.R1 = 0;
            // The field is zeroed before the call, so any value stored into offset 152 during the
            // call stays in place afterwards.
            Memory.Write32(ctx.R3 + 152, ctx.R1);
            ctx.R14 = 0x037FC7DC;
            uint vqP0 = ctx.R2;
            Cycles += CPUTiming.JumpCycles(vqP0, (vqP0 & 1) != 0);
            ctx.R14 = 0x037FC7DC;
            // The target is resolved from its address at run time, and bit 0 of that address
            // selects the Thumb or ARM jump cost. Unlike the direct calls, this call has no
            // active-call push or pop around it.
            Recomp.LookupFunc(vqP0).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC7DC))
                return;
        resume_L0:;
            Cycles += 2;
            Cycles += 4;
            ctx.R14 = 0x037FC7E0;
            Recomp.PushActiveCall(0x037FC7E0);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC7E0))
                return;
        resume_L1:;
            Cycles += 2;
            Cycles += 4;
            ctx.R14 = 0x037FC7E4;
            Recomp.PushActiveCall(0x037FC7E4);
            // On the zero path R0 still holds the caller's argument. On the other path it holds
            // whatever FUN_037FE584 returned.
            Funcs.FUN_037FC7F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC7E4))
                return;
        resume_L2:;
            Cycles += 6;
            uint tzP4 = ctx.R13;
            uint tzP5 = tzP4;
            ctx.R3 = Memory.Read32(tzP4 + 0);
            ctx.R14 = Memory.Read32(tzP4 + 4);
            Cycles -= CPUTiming.SequentialSaving(tzP5, 2);
            ctx.R13 = tzP4 + 8;
            uint tz_0 = ctx.R14;
            Cycles += CPUTiming.JumpCycles(tz_0, (tz_0 & 1) != 0);
            if ((tz_0 & ~1u) == returnPC)
                goto ret;
            // Of the return points inside this routine, only those after the indirect call and
            // after FUN_037FE584 have labels for a popped LR.
            switch (tz_0 & ~1u) {
                case 0x037FC7DC: goto resume_L0;
                case 0x037FC7E0: goto resume_L1;
            }
            if ((tz_0 & ~1u) >= 0x037FC7B2 && (tz_0 & ~1u) <= 0x037FC7EB)
                throw Recomp.JumpError("FUN_037FC7B0", 0x037FC7E8, tz_0);
            uint tmp_2140 = ctx.R14;
            Recomp.IndirectJump(ctx, tz_0);
            Recomp.TailJump(ctx, tmp_2140, returnPC);
        ret:;
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
