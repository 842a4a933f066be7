/*
 * Pushes R4 and LR and loads a structure base into R4 through the literal at 0x037FC85C and offset
 * 8. It then runs a fixed chain of calls: FUN_037FCB40; FUN_037FCEC4 with the structure;
 * FUN_037FC300 only when the word at offset 92 is nonzero; and FUN_037FC3E8 with the structure.
 * After that it stores 2 at offset 72 and calls FUN_037FC8B4 with the address of offset 128,
 * followed by FUN_037FCB74. FUN_037FC430 runs between FUN_037FE584 and FUN_037FE598, with the
 * first one's result passed to the second, and a final FUN_037FE6B0 call closes the chain. Each
 * call has a resume label, so an unwound call can restart right after it.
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
        // @nref 0x037FC7F0
        // @alts FUN_037FC7F0
        public static void FUN_037FC7F0(RecompContext ctx) {
            Recomp.NoteEntry(0x037FC7F0);
            uint returnPC = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x037FC804)) goto resume_L0;
                if (Recomp.TakePendingResume(0x037FC80C)) goto resume_L1;
                if (Recomp.TakePendingResume(0x037FC820)) goto resume_L2;
                if (Recomp.TakePendingResume(0x037FC828)) goto resume_L3;
                if (Recomp.TakePendingResume(0x037FC838)) goto resume_L4;
                if (Recomp.TakePendingResume(0x037FC83C)) goto resume_L5;
                if (Recomp.TakePendingResume(0x037FC840)) goto resume_L6;
                if (Recomp.TakePendingResume(0x037FC848)) goto resume_L7;
                if (Recomp.TakePendingResume(0x037FC850)) goto resume_L8;
                if (Recomp.TakePendingResume(0x037FC854)) goto resume_L9;
            }
            Cycles += 16;
            Recomp.NoteBlock(ctx, 0x037FC7F0);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x037FC7F0);
            uint sp_0 = ctx.R13 - 8;
            Memory.Write32(sp_0 + 0, ctx.R4);
            Memory.Write32(sp_0 + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(sp_0, 2);
            ctx.R13 -= 8;
            ctx.R0 = Loads.Word(0x037FC85C);
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            // R4 holds the structure base until it is reused at the FUN_037FE584 result. The code
            // relies on the calls in between preserving R4, as the ARM calling convention expects.
            ctx.R4 = Loads.Word(ctx.R0);
            Cycles += 4;
            ctx.R14 = 0x037FC804;
            Recomp.PushActiveCall(0x037FC804);
            // R0 still holds the pointer read from offset 8, not the structure base in R4.
            Funcs.FUN_037FCB40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC804))
                return;
        resume_L0:;
            Cycles += 4;
            ctx.R0 = ctx.R4;
            Cycles += 4;
            ctx.R14 = 0x037FC80C;
            Recomp.PushActiveCall(0x037FC80C);
            Funcs.FUN_037FCEC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC80C))
                return;
        resume_L1:;
            Cycles += 8;
            // Offset 92 is the field FUN_037FC860 writes its nonzero argument into. A zero here
            // skips FUN_037FC300.
            ctx.R0 = Loads.Word(ctx.R4 + 92);
            { uint _fa = ctx.R0; uint _fb = 0; uint _fc = _fa - _fb; ctx.N = (int)_fc < 0; ctx.Z = _fc == 0; ctx.C = _fa >= _fb; ctx.V = (((_fa ^ _fb) & (_fa ^ _fc)) >> 31) != 0; }
            if (ctx.Z) {
                Cycles += 4;
                goto resume_L2;
            }
            Cycles += 4;
            // FUN_037FC300 receives the offset-92 word in R0 and the structure base in R1.
            ctx.R1 = ctx.R4;
            Cycles += 4;
            ctx.R14 = 0x037FC820;
            Recomp.PushActiveCall(0x037FC820);
            Funcs.FUN_037FC300(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC820))
                return;
        resume_L2:;
            Cycles += 4;
            ctx.R0 = ctx.R4;
            Cycles += 4;
            ctx.R14 = 0x037FC828;
            Recomp.PushActiveCall(0x037FC828);
            Funcs.FUN_037FC3E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC828))
                return;
        resume_L3:;
            Cycles += 8;
            ctx.R1 = 2;
            // R0 gets the address of offset 128 inside the structure; for example, a base of
            // 0x02000000 gives 0x02000080. This is the pointer FUN_037FC8B4 reads its first word
            // from.
            ctx.R0 = ctx.R4 + 128;
            // Offset 72 is set to 2 here. FUN_037FC754 writes 1 and FUN_037FC860 writes 0 at the
            // same offset of their own structures.
            Memory.Write32(ctx.R4 + 72, ctx.R1);
            Cycles += 4;
            ctx.R14 = 0x037FC838;
            Recomp.PushActiveCall(0x037FC838);
            Funcs.FUN_037FC8B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC838))
                return;
        resume_L4:;
            Cycles += 2;
            Cycles += 4;
            ctx.R14 = 0x037FC83C;
            Recomp.PushActiveCall(0x037FC83C);
            Funcs.FUN_037FCB74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC83C))
                return;
        resume_L5:;
            Cycles += 2;
            Cycles += 4;
            ctx.R14 = 0x037FC840;
            Recomp.PushActiveCall(0x037FC840);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC840))
                return;
        resume_L6:;
            Cycles += 4;
            // The FUN_037FE584 result replaces the structure base in R4, is kept across
            // FUN_037FC430, and is handed back in R0 to FUN_037FE598. FUN_037FC860 uses the same
            // pairing.
            ctx.R4 = ctx.R0;
            Cycles += 4;
            ctx.R14 = 0x037FC848;
            Recomp.PushActiveCall(0x037FC848);
            Funcs.FUN_037FC430(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC848))
                return;
        resume_L7:;
            Cycles += 4;
            ctx.R0 = ctx.R4;
            Cycles += 4;
            ctx.R14 = 0x037FC850;
            Recomp.PushActiveCall(0x037FC850);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC850))
                return;
        resume_L8:;
            Cycles += 2;
            Cycles += 4;
            ctx.R14 = 0x037FC854;
            Recomp.PushActiveCall(0x037FC854);
            // R0 at this call is whatever FUN_037FE598 left there.
            Funcs.FUN_037FE6B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FC854))
                return;
        resume_L9:;
            Cycles += 6;
            uint tzP8 = ctx.R13;
            uint tzP9 = tzP8;
            ctx.R4 = Memory.Read32(tzP8 + 0);
            ctx.R14 = Memory.Read32(tzP8 + 4);
            Cycles -= CPUTiming.SequentialSaving(tzP9, 2);
            ctx.R13 = tzP8 + 8;
            uint tz_7 = ctx.R14;
            Cycles += CPUTiming.JumpCycles(tz_7, (tz_7 & 1) != 0);
            if ((tz_7 & ~1u) == returnPC)
                goto ret;
            // Only 0x037FC820 among this routine's return points has a label for a popped LR. Any
            // other address in the range throws below.
            switch (tz_7 & ~1u) {
                case 0x037FC820: goto resume_L2;
            }
            if ((tz_7 & ~1u) >= 0x037FC7F2 && (tz_7 & ~1u) <= 0x037FC85B)
                throw Recomp.JumpError("FUN_037FC7F0", 0x037FC858, tz_7);
            uint tmp_2137 = ctx.R14;
            Recomp.IndirectJump(ctx, tz_7);
            Recomp.TailJump(ctx, tmp_2137, returnPC);
        ret:;
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
