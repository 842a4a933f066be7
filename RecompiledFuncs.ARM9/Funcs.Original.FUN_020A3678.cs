/*
 * Initialises a structure whose base address arrives in R0 and is kept in R5. It fills fields at
 * fixed offsets from that base with a value picked through a byte table, with values derived from
 * a signed halfword field, and with the results of a chain of helper calls. All registers, flags,
 * the stack and memory belong to the emulated ARM context ctx, and each block charges cycles to
 * Scheduler so that due events run when Scheduler.Cycles reaches NextEvent. Each call is wrapped
 * in PushActiveCall/PopActiveCall and followed by a Resume_N label, so a pending resume can jump
 * straight to the site where an unwind stopped. R1–R7 and R14 are pushed on entry and popped at
 * the end, and the popped return address decides whether the method returns, re-enters a label,
 * throws or jumps elsewhere.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static RecompiledFuncs.ARM9.Funcs;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// ctx carries the registers, flags and CPSR; the method takes its one argument from R0 and
        /// works on ctx in place.
        /// </summary>
        public static void FUN_020A3678(RecompContext ctx)
        {
            Recomp.NoteEntry(34223736u);
            // Bit 0 of the link register carries the instruction-set state, so it is masked off to
            // give an address that can be compared with the return address popped at the end; a
            // mismatch there sends control down the indirect-return path.
            uint returnTag = ctx.R14 & 0xFFFFFFFEu;
            // Runs only when a resume is pending: each TakePendingResume test names one call site
            // or branch target, and a match jumps into the body, so the entry block with its
            // register save and R5 setup is not repeated.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34223744u)) goto Resume_0;
                if (Recomp.TakePendingResume(34223756u)) goto Resume_1;
                if (Recomp.TakePendingResume(34223780u)) goto Resume_2;
                if (Recomp.TakePendingResume(34223782u)) goto Resume_3;
                if (Recomp.TakePendingResume(34223804u)) goto Resume_4;
                if (Recomp.TakePendingResume(34223814u)) goto Resume_5;
                if (Recomp.TakePendingResume(34223816u)) goto Resume_6;
                if (Recomp.TakePendingResume(34223822u)) goto Resume_7;
                if (Recomp.TakePendingResume(34223830u)) goto Resume_8;
                if (Recomp.TakePendingResume(34223834u)) goto Resume_9;
                if (Recomp.TakePendingResume(34223860u)) goto Resume_10;
                if (Recomp.TakePendingResume(34223870u)) goto Resume_11;
                if (Recomp.TakePendingResume(34223872u)) goto Resume_12;
                if (Recomp.TakePendingResume(34223878u)) goto Resume_13;
                if (Recomp.TakePendingResume(34223886u)) goto Resume_14;
                if (Recomp.TakePendingResume(34223890u)) goto Resume_15;
                if (Recomp.TakePendingResume(34223912u)) goto Resume_16;
                if (Recomp.TakePendingResume(34223920u)) goto Resume_17;
                if (Recomp.TakePendingResume(34223952u)) goto Resume_18;
                if (Recomp.TakePendingResume(34223960u)) goto Resume_19;
                if (Recomp.TakePendingResume(34223970u)) goto Resume_20;
                if (Recomp.TakePendingResume(34223990u)) goto Resume_21;
                if (Recomp.TakePendingResume(34224022u)) goto Resume_22;
                if (Recomp.TakePendingResume(34224042u)) goto Resume_23;
                if (Recomp.TakePendingResume(34224064u)) goto Resume_24;
                if (Recomp.TakePendingResume(34224070u)) goto Resume_25;
                if (Recomp.TakePendingResume(34224076u)) goto Resume_26;
                if (Recomp.TakePendingResume(34224092u)) goto Resume_27;
            }
            // Charges the fetch cost of the first block, then lets the scheduler run due events
            // before any register or memory work.
            Scheduler.Cycles += CPUTiming.FetchCycles(34223712u, 4, true);
            Recomp.NoteBlock(ctx, 34223736u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34223736u);
            // Pushes R1–R7 and R14 as a full-descending block: the eight words fill the 32 bytes
            // below the old R13, R1 at the lowest address and R14 at the highest, the layout the
            // pop at the end reads back.
            uint t_34223736 = ctx.R13;
            uint t_34223738 = t_34223736 - 32u;
            Memory.Write32(t_34223738, ctx.R1);
            Memory.Write32(t_34223738 + 4u, ctx.R2);
            Memory.Write32(t_34223738 + 8u, ctx.R3);
            Memory.Write32(t_34223738 + 12u, ctx.R4);
            Memory.Write32(t_34223738 + 16u, ctx.R5);
            Memory.Write32(t_34223738 + 20u, ctx.R6);
            Memory.Write32(t_34223738 + 24u, ctx.R7);
            Memory.Write32(t_34223738 + 28u, ctx.R14);
            // The saving that SequentialSaving reports for the eight consecutive stores is taken
            // back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_34223738, 8, true);
            // R13 is lowered only after all stores, so the frame base t_34223738 and the new stack
            // pointer are the same address.
            ctx.R13 = t_34223736 - 32u;
            // R5 = R0 + 0 with flags: copies the argument into R5 and sets N and Z from it, while
            // C and V always end false because adding zero can neither carry nor overflow.
            uint t_34223742 = ctx.R0;
            uint t_34223744 = 0u;
            uint t_34223746 = t_34223742 + t_34223744;
            ctx.N = ((int)(t_34223746) < 0);
            ctx.Z = (t_34223746 == 0u);
            ctx.C = (t_34223746 < t_34223742);
            ctx.V = ((int)(((t_34223742 ^ t_34223746) & (t_34223744 ^ t_34223746))) < 0);
            ctx.R5 = t_34223746;
            Scheduler.Cycles += CPUTiming.JumpCycles(34357740u, true);
            // R14 gets the call-site address plus 1; the set low bit marks a return in Thumb
            // state.
            ctx.R14 = 34223745u;
            Recomp.PushActiveCall(34223744u);
            FUN_020C41EC(ctx);
            Recomp.PopActiveCall();
            // After an unwind that began inside the callee, execution continues here only if
            // TryResumeAt accepts this call site; otherwise the method returns at once and none of
            // the later steps run.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223744u)) return;
            Resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223744u, 6, true);
            // The callee's result in R0 moves to R1 and the base comes back from R5, so
            // FUN_02095118 gets R0 = base + 188 and R1 = result + 36.
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5;
            uint t_34223752 = ctx.R0;
            uint t_34223754 = 188u;
            uint t_34223756 = t_34223752 + t_34223754;
            ctx.R0 = t_34223756;
            uint t_34223756_2 = ctx.R1;
            uint t_34223758 = 36u;
            uint t_34223760 = t_34223756_2 + t_34223758;
            ctx.N = ((int)(t_34223760) < 0);
            ctx.Z = (t_34223760 == 0u);
            ctx.C = (t_34223760 < t_34223756_2);
            ctx.V = ((int)(((t_34223756_2 ^ t_34223760) & (t_34223758 ^ t_34223760))) < 0);
            ctx.R1 = t_34223760;
            Scheduler.Cycles += CPUTiming.JumpCycles(34165016u, true);
            ctx.R14 = 34223757u;
            Recomp.PushActiveCall(34223756u);
            FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223756u)) return;
            Resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223744u, 10, true);
            ctx.R0 = ctx.R5;
            uint t_34223760_2 = ctx.R0;
            uint t_34223762 = 109u;
            uint t_34223764 = t_34223760_2 + t_34223762;
            ctx.R0 = t_34223764;
            // Reads the byte at base + 109 and uses it as a row index into a table at 35282678
            // with 176-byte rows, taking the first byte of that row; an index of 3, for example,
            // reads the byte at 35282678 + 528.
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.R0 = 176;
            ctx.R2 = ctx.R1;
            uint t_34223766 = ctx.R0;
            uint t_34223770 = t_34223766 * ctx.R2;
            ctx.R2 = t_34223770;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34224096u);
            ctx.R0 = 35282678u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
            uint t_34223770_2 = ctx.R0;
            ctx.Z = (t_34223770_2 == 0u);
            // A nonzero table byte falls through to Resume_2 and sets R1 to 7; a zero byte sets R1
            // to 57 and jumps past that to Resume_3, so exactly one of the two values reaches the
            // store below.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223780u, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(34223776u, 2, true);
            ctx.R1 = 57u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34223782u, true);
            goto Resume_3;
            }
            Resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223776u, 1, true);
            ctx.R1 = 7u;
            Resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223776u, 8, true);
            ctx.R0 = ctx.R5;
            // Scales the chosen value by 2^14 before it is stored as a word at base + 200: 7
            // becomes 114688 and 57 becomes 933888.
            ctx.R1 = ctx.R1 << 14;
            uint t_34223784 = ctx.R0;
            uint t_34223786 = 200u;
            uint t_34223788 = t_34223784 + t_34223786;
            ctx.R0 = t_34223788;
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34224100u);
            ctx.R0 = 282u;
            // Loads the signed halfword at base + 282, with R0 = 282 serving as the offset; the
            // compare with zero then picks one of two paths that both shift the value left by 12
            // and pass it to FUN_020182C8 but differ in what follows.
            ctx.R0 = SignedHalfword(ctx.R5 + ctx.R0);
            uint t_34223792 = ctx.R0;
            uint t_34223794 = 0u;
            uint t_34223796 = t_34223792 - t_34223794;
            ctx.N = ((int)(t_34223796) < 0);
            ctx.Z = (t_34223796 == 0u);
            ctx.V = ((int)(((t_34223792 ^ t_34223794) & (t_34223792 ^ t_34223796))) < 0);
            // Z set or N different from V is the signed less-or-equal test, so zero and negative
            // values take the Resume_6 path and only positive ones stay here.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223816u, true);
                goto Resume_6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34223776u, 3, true);
            uint t_34223796_2 = ctx.R0;
            uint t_34223798 = t_34223796_2 << 12;
            ctx.N = ((int)(t_34223798) < 0);
            ctx.Z = (t_34223798 == 0u);
            // For a left shift by 12 the carry is the last bit shifted out, bit 20 of the input
            // (mask 1048576); N and Z describe the shifted result.
            ctx.C = ((t_34223796_2 & 1048576u) != 0);
            ctx.R0 = t_34223798;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u);
            ctx.R14 = 34223805u;
            Recomp.PushActiveCall(34223804u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223804u)) return;
            Resume_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223776u, 2, true) + CPUTiming.FetchCycles(34223808u, 3, true);
            // On the positive path the helper's result goes to R1 and 63 << 24 = 1056964608 goes
            // to R0, so FUN_02018F44 sees them in that order; the add-zero copy updates only V,
            // which ends false.
            uint t_34223800 = ctx.R0;
            uint t_34223802 = 0u;
            uint t_34223804_2 = t_34223800 + t_34223802;
            ctx.V = ((int)(((t_34223800 ^ t_34223804_2) & (t_34223802 ^ t_34223804_2))) < 0);
            ctx.R1 = t_34223804_2;
            ctx.R0 = 63u;
            uint t_34223806 = ctx.R0;
            uint t_34223808 = t_34223806 << 24;
            ctx.N = ((int)(t_34223808) < 0);
            ctx.Z = (t_34223808 == 0u);
            // The carry from a left shift by 24 is bit 8 of the input (mask 256), which is clear
            // for 63, so C ends false.
            ctx.C = ((t_34223806 & 256u) != 0);
            ctx.R0 = t_34223808;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644u);
            ctx.R14 = 34223815u;
            Recomp.PushActiveCall(34223814u);
            FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223814u)) return;
            Resume_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223808u, 1, true);
            {
                // The positive path skips the other helper sequence and rejoins at Resume_8, where
                // both paths meet.
                Scheduler.Cycles += CPUTiming.JumpCycles(34223830u, true);
                goto Resume_8;
            }
            Resume_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223808u, 3, true);
            // Non-positive path: the same shift and FUN_020182C8 call, but here the helper's
            // result stays in R0 and 63 << 24 goes to R1, and FUN_02019174 is called in place of
            // FUN_02018F44.
            uint t_34223812 = ctx.R0;
            uint t_34223814_2 = t_34223812 << 12;
            ctx.N = ((int)(t_34223814_2) < 0);
            ctx.Z = (t_34223814_2 == 0u);
            ctx.C = ((t_34223812 & 1048576u) != 0);
            ctx.R0 = t_34223814_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u);
            ctx.R14 = 34223823u;
            Recomp.PushActiveCall(34223822u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223822u)) return;
            Resume_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223808u, 4, true);
            ctx.R1 = 63u;
            uint t_34223820 = ctx.R1;
            uint t_34223822_2 = t_34223820 << 24;
            ctx.N = ((int)(t_34223822_2) < 0);
            ctx.Z = (t_34223822_2 == 0u);
            ctx.C = ((t_34223820 & 256u) != 0);
            ctx.R1 = t_34223822_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204u);
            ctx.R14 = 34223831u;
            Recomp.PushActiveCall(34223830u);
            FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223830u)) return;
            Resume_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223808u, 2, true);
            // No new arguments are set up, so FUN_020189D8 sees whatever R0 and R1 the preceding
            // FUN_02018F44 or FUN_02019174 left.
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256u);
            ctx.R14 = 34223835u;
            Recomp.PushActiveCall(34223834u);
            FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223834u)) return;
            Resume_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223808u, 3, true) + CPUTiming.FetchCycles(34223840u, 7, true);
            // The FUN_020189D8 result is stored as a word at base + 204, and the halfword at base
            // + 282 is then reloaded for a second pass.
            ctx.R1 = ctx.R5;
            uint t_34223826 = ctx.R1;
            uint t_34223828 = 204u;
            uint t_34223830_2 = t_34223826 + t_34223828;
            ctx.R1 = t_34223830_2;
            Memory.Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34224100u);
            ctx.R0 = 282u;
            ctx.R1 = SignedHalfword(ctx.R5 + ctx.R0);
            // R1 >> 31 on the unsigned register is 1 for a negative value and 0 otherwise; adding
            // it before the arithmetic shift right by 1 halves the value, rounding toward zero.
            // For -5 this gives (-5 + 1) >> 1 = -2 and for 5 it gives 2, where a plain -5 >> 1
            // would give -3.
            ctx.R0 = ctx.R1 >> 31;
            uint t_34223838 = ctx.R1;
            uint t_34223840 = ctx.R0;
            uint t_34223842 = t_34223838 + t_34223840;
            ctx.R0 = t_34223842;
            ctx.R0 = (uint)((int)(ctx.R0) >> 1);
            uint t_34223846 = ctx.R0;
            uint t_34223848 = 0u;
            uint t_34223850 = t_34223846 - t_34223848;
            ctx.N = ((int)(t_34223850) < 0);
            ctx.Z = (t_34223850 == 0u);
            ctx.V = ((int)(((t_34223846 ^ t_34223848) & (t_34223846 ^ t_34223850))) < 0);
            // The halved value goes through the same choice as the first pass, so a field value of
            // 1 takes the positive path there but, halved to 0, the other path here.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223872u, true);
                goto Resume_12;
            }
            // Positive halved value: shifted left by 12 and passed to FUN_020182C8, after which
            // FUN_02018F44 gets 63 << 24 as its first argument.
            Scheduler.Cycles += CPUTiming.FetchCycles(34223840u, 3, true);
            uint t_34223850_2 = ctx.R0;
            uint t_34223852 = t_34223850_2 << 12;
            ctx.N = ((int)(t_34223852) < 0);
            ctx.Z = (t_34223852 == 0u);
            ctx.C = ((t_34223850_2 & 1048576u) != 0);
            ctx.R0 = t_34223852;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u);
            ctx.R14 = 34223861u;
            Recomp.PushActiveCall(34223860u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223860u)) return;
            Resume_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223840u, 5, true);
            uint t_34223854 = ctx.R0;
            uint t_34223856 = 0u;
            uint t_34223858 = t_34223854 + t_34223856;
            ctx.V = ((int)(((t_34223854 ^ t_34223858) & (t_34223856 ^ t_34223858))) < 0);
            ctx.R1 = t_34223858;
            ctx.R0 = 63u;
            uint t_34223860_2 = ctx.R0;
            uint t_34223862 = t_34223860_2 << 24;
            ctx.N = ((int)(t_34223862) < 0);
            ctx.Z = (t_34223862 == 0u);
            ctx.C = ((t_34223860_2 & 256u) != 0);
            ctx.R0 = t_34223862;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644u);
            ctx.R14 = 34223871u;
            Recomp.PushActiveCall(34223870u);
            FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223870u)) return;
            Resume_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223840u, 1, true);
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223886u, true);
                goto Resume_14;
            }
            Resume_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223872u, 3, true);
            // Zero or negative halved value: same shift and call, then FUN_02019174 gets 63 << 24
            // as its second argument.
            uint t_34223868 = ctx.R0;
            uint t_34223870 = t_34223868 << 12;
            ctx.N = ((int)(t_34223870) < 0);
            ctx.Z = (t_34223870 == 0u);
            ctx.C = ((t_34223868 & 1048576u) != 0);
            ctx.R0 = t_34223870;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448u);
            ctx.R14 = 34223879u;
            Recomp.PushActiveCall(34223878u);
            FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223878u)) return;
            Resume_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223872u, 4, true);
            ctx.R1 = 63u;
            uint t_34223876 = ctx.R1;
            uint t_34223878_2 = t_34223876 << 24;
            ctx.N = ((int)(t_34223878_2) < 0);
            ctx.Z = (t_34223878_2 == 0u);
            ctx.C = ((t_34223876 & 256u) != 0);
            ctx.R1 = t_34223878_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204u);
            ctx.R14 = 34223887u;
            Recomp.PushActiveCall(34223886u);
            FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223886u)) return;
            Resume_14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223872u, 2, true);
            // Both halved-value paths meet here for FUN_020189D8, again on the registers the
            // preceding helper left.
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256u);
            ctx.R14 = 34223891u;
            Recomp.PushActiveCall(34223890u);
            FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223890u)) return;
            Resume_15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223872u, 7, true) + CPUTiming.FetchCycles(34223904u, 4, true);
            // This pass's FUN_020189D8 result goes to base + 208, next to the first pass's result
            // at base + 204.
            ctx.R1 = ctx.R5;
            uint t_34223880 = ctx.R1;
            uint t_34223882 = 208u;
            uint t_34223884 = t_34223880 + t_34223882;
            ctx.R1 = t_34223884;
            Memory.Write32(ctx.R1, ctx.R0);
            // Passes three pointers into the same structure: R0 = base + 200, holding the scaled
            // table value, R1 = base + 188, the area handed to FUN_02095118, and R2 = base + 224.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R5;
            uint t_34223886 = ctx.R0;
            uint t_34223888 = 200u;
            uint t_34223890 = t_34223886 + t_34223888;
            ctx.R0 = t_34223890;
            uint t_34223888_2 = ctx.R1;
            uint t_34223892 = 188u;
            uint t_34223894 = t_34223888_2 + t_34223892;
            ctx.R1 = t_34223894;
            uint t_34223890_2 = ctx.R2;
            uint t_34223896 = 224u;
            uint t_34223898 = t_34223890_2 + t_34223896;
            ctx.N = ((int)(t_34223898) < 0);
            ctx.Z = (t_34223898 == 0u);
            ctx.C = (t_34223898 < t_34223890_2);
            ctx.V = ((int)(((t_34223890_2 ^ t_34223898) & (t_34223896 ^ t_34223898))) < 0);
            ctx.R2 = t_34223898;
            Scheduler.Cycles += 2L;
            ctx.R14 = 34223913u;
            Recomp.PushActiveCall(34223912u);
            FUN_01FF8FC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223912u)) return;
            Resume_16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223904u, 4, true);
            // FUN_02099890 gets base + 224, the third pointer of the previous call, and its result
            // is stored as a word at base + 248, which is read back for the second FUN_01FF8F20
            // call.
            ctx.R0 = ctx.R5;
            uint t_34223900 = ctx.R0;
            uint t_34223902 = 224u;
            uint t_34223904_2 = t_34223900 + t_34223902;
            ctx.N = ((int)(t_34223904_2) < 0);
            ctx.Z = (t_34223904_2 == 0u);
            ctx.C = (t_34223904_2 < t_34223900);
            ctx.V = ((int)(((t_34223900 ^ t_34223904_2) & (t_34223902 ^ t_34223904_2))) < 0);
            ctx.R0 = t_34223904_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34183312u, true);
            ctx.R14 = 34223921u;
            Recomp.PushActiveCall(34223920u);
            FUN_02099890(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223920u)) return;
            Resume_17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223904u, 8, true) + CPUTiming.FetchCycles(34223936u, 8, true);
            ctx.R1 = ctx.R5;
            uint t_34223910 = ctx.R1;
            uint t_34223912 = 248u;
            uint t_34223914 = t_34223910 + t_34223912;
            ctx.R1 = t_34223914;
            Memory.Write32(ctx.R1, ctx.R0);
            // R6 = 0 and R7 = 1 << 12 = 4096 are read again after the next call: R6 as the zero
            // written to several fields, R7 as the first argument of FUN_01FF8F20.
            ctx.R6 = 0u;
            ctx.R3 = 1u;
            uint t_34223918 = ctx.R3;
            uint t_34223920_2 = t_34223918 << 12;
            ctx.R7 = t_34223920_2;
            // Under the ARM calling convention a fifth and sixth argument sit at [R13] and [R13 +
            // 4], so 0 and 1 complete a call with R0 = base, R1 = 5, R2 = 0 and R3 = 4096; these
            // two words are the R1 and R2 slots pushed on entry.
            Memory.Write32(ctx.R13, ctx.R6);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = 5u;
            ctx.R2 = 0u;
            uint t_34223918_2 = ctx.R7;
            uint t_34223920_3 = 0u;
            uint t_34223928 = t_34223918_2 + t_34223920_3;
            ctx.C = (t_34223928 < t_34223918_2);
            ctx.V = ((int)(((t_34223918_2 ^ t_34223928) & (t_34223920_3 ^ t_34223928))) < 0);
            ctx.R3 = t_34223928;
            // R4 = 5, with N and Z set from it; after the call it supplies both 5 << 13 and the
            // offset 5 + 255.
            uint t_34223920_4 = 5u;
            ctx.N = ((int)(t_34223920_4) < 0);
            ctx.Z = (t_34223920_4 == 0u);
            ctx.R4 = t_34223920_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34224940u, true);
            ctx.R14 = 34223953u;
            Recomp.PushActiveCall(34223952u);
            FUN_020A3B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223952u)) return;
            Resume_18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223936u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34224104u);
            // FUN_020C4A2C receives R0 = base and R1 = the constant 34636668.
            ctx.R1 = 34636668u;
            ctx.R0 = ctx.R5;
            uint t_34223948 = ctx.R0;
            uint t_34223950 = 0u;
            uint t_34223952_2 = t_34223948 + t_34223950;
            ctx.N = ((int)(t_34223952_2) < 0);
            ctx.Z = (t_34223952_2 == 0u);
            ctx.C = (t_34223952_2 < t_34223948);
            ctx.V = ((int)(((t_34223948 ^ t_34223952_2) & (t_34223950 ^ t_34223952_2))) < 0);
            ctx.R0 = t_34223952_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34359852u, true);
            ctx.R14 = 34223961u;
            Recomp.PushActiveCall(34223960u);
            FUN_020C4A2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223960u)) return;
            Resume_19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223936u, 4, true) + CPUTiming.FetchCycles(34223968u, 1, true);
            // R0 = 4096, taken from R7, and R1 = R4 << 13 = 40960 become the two arguments of
            // FUN_01FF8F20; R7 then keeps 40960 for the second call to the same helper.
            ctx.R0 = ctx.R7;
            uint t_34223946 = ctx.R4;
            uint t_34223948_2 = t_34223946 << 13;
            ctx.R7 = t_34223948_2;
            uint t_34223948_3 = ctx.R7;
            uint t_34223950_2 = 0u;
            uint t_34223952_3 = t_34223948_3 + t_34223950_2;
            ctx.N = ((int)(t_34223952_3) < 0);
            ctx.Z = (t_34223952_3 == 0u);
            ctx.C = (t_34223952_3 < t_34223948_3);
            ctx.V = ((int)(((t_34223948_3 ^ t_34223952_3) & (t_34223950_2 ^ t_34223952_3))) < 0);
            ctx.R1 = t_34223952_3;
            Scheduler.Cycles += 2L;
            ctx.R14 = 34223971u;
            Recomp.PushActiveCall(34223970u);
            FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223970u)) return;
            Resume_20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223968u, 10, true);
            uint t_34223958 = ctx.R0;
            uint t_34223960_2 = 1u;
            // Adds one to the helper's result and writes the sum as a word at base + 256, the
            // offset built as 5 + 251.
            uint t_34223962 = t_34223958 + t_34223960_2;
            ctx.R1 = t_34223962;
            ctx.R0 = 5u;
            ctx.R0 = ctx.R0 + 251u;
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            uint t_34223972 = ctx.R0;
            uint t_34223974 = 248u;
            uint t_34223976 = t_34223972 + t_34223974;
            ctx.R0 = t_34223976;
            // Second call: R0 = the word at base + 248, the result of FUN_02099890, and R1 =
            // 40960; the result plus one is stored at base + 240.
            ctx.R0 = Word(ctx.R0);
            uint t_34223980 = ctx.R7;
            uint t_34223982 = 0u;
            uint t_34223984 = t_34223980 + t_34223982;
            ctx.N = ((int)(t_34223984) < 0);
            ctx.Z = (t_34223984 == 0u);
            ctx.C = (t_34223984 < t_34223980);
            ctx.V = ((int)(((t_34223980 ^ t_34223984) & (t_34223982 ^ t_34223984))) < 0);
            ctx.R1 = t_34223984;
            Scheduler.Cycles += 2L;
            ctx.R14 = 34223991u;
            Recomp.PushActiveCall(34223990u);
            FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223990u)) return;
            Resume_21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223968u, 5, true) + CPUTiming.FetchCycles(34224000u, 11, true);
            uint t_34223986 = ctx.R0;
            uint t_34223988 = 1u;
            uint t_34223990_2 = t_34223986 + t_34223988;
            ctx.R1 = t_34223990_2;
            ctx.R0 = ctx.R5;
            uint t_34223996 = ctx.R0;
            uint t_34223998 = 240u;
            uint t_34224000 = t_34223996 + t_34223998;
            ctx.R0 = t_34224000;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            uint t_34224004 = ctx.R0;
            uint t_34224006 = 252u;
            uint t_34224008 = t_34224004 + t_34224006;
            ctx.R0 = t_34224008;
            // The zero held in R6 clears the word at base + 252.
            Memory.Write32(ctx.R0, ctx.R6);
            uint t_34224008_2 = ctx.R4;
            uint t_34224010 = 255u;
            // R4 becomes 5 + 255 = 260 and the halfword at base + 260 is set to 1; R4 is then
            // reloaded with 262 and the same R0 value 1 is written there, so both halfwords hold
            // 1, and FUN_020C4B80 is called with R0 = base and R1 = 1.
            uint t_34224012 = t_34224008_2 + t_34224010;
            ctx.R4 = t_34224012;
            ctx.R0 = 1u;
            Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34224108u);
            ctx.R4 = 262u;
            ctx.R1 = 1u;
            Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
            uint t_34224012_2 = ctx.R5;
            uint t_34224014 = 0u;
            uint t_34224016 = t_34224012_2 + t_34224014;
            ctx.N = ((int)(t_34224016) < 0);
            ctx.Z = (t_34224016 == 0u);
            ctx.C = (t_34224016 < t_34224012_2);
            ctx.V = ((int)(((t_34224012_2 ^ t_34224016) & (t_34224014 ^ t_34224016))) < 0);
            ctx.R0 = t_34224016;
            Scheduler.Cycles += CPUTiming.JumpCycles(34360192u, true);
            ctx.R14 = 34224023u;
            Recomp.PushActiveCall(34224022u);
            FUN_020C4B80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34224022u)) return;
            Resume_22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34224000u, 5, true) + CPUTiming.FetchCycles(34224032u, 5, true);
            ctx.R0 = ctx.R5;
            uint t_34224018 = ctx.R0;
            uint t_34224020 = 142u;
            uint t_34224022_2 = t_34224018 + t_34224020;
            ctx.R0 = t_34224022_2;
            // Clears the halfword at base + 142 from R6 and writes 8 to the halfword at base + R4
            // + 2, which is base + 264 provided FUN_020C4B80 left R4 at 262.
            Memory.Write16(ctx.R0, (ushort)ctx.R6);
            ctx.R1 = 8u;
            ctx.R0 = ctx.R4 + 2u;
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
            uint t_34224026 = ctx.R5;
            uint t_34224028 = 0u;
            uint t_34224030 = t_34224026 + t_34224028;
            ctx.C = (t_34224030 < t_34224026);
            ctx.V = ((int)(((t_34224026 ^ t_34224030) & (t_34224028 ^ t_34224030))) < 0);
            // FUN_020C4E24 is called with R0 = base and R1 = 0.
            ctx.R0 = t_34224030;
            uint t_34224028_2 = 0u;
            ctx.N = ((int)(t_34224028_2) < 0);
            ctx.Z = (t_34224028_2 == 0u);
            ctx.R1 = t_34224028_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34360868u, true);
            ctx.R14 = 34224043u;
            Recomp.PushActiveCall(34224042u);
            FUN_020C4E24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34224042u)) return;
            Resume_23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34224032u, 9, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 13u;
            uint t_34224038 = ctx.R0;
            uint t_34224040 = 144u;
            uint t_34224042_2 = t_34224038 + t_34224040;
            ctx.R0 = t_34224042_2;
            // Halfword 13 goes to base + 144.
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R5;
            uint t_34224046 = ctx.R0;
            uint t_34224048 = 132u;
            uint t_34224050 = t_34224046 + t_34224048;
            ctx.R0 = t_34224050;
            // Tests the word at base + 132: when it is zero, control goes straight to Resume_25;
            // otherwise that word, still in R0, is passed to FUN_020936EC and the field is then
            // cleared with R6.
            ctx.R0 = Word(ctx.R0);
            uint t_34224050_2 = ctx.R0;
            uint t_34224052 = 0u;
            uint t_34224054 = t_34224050_2 - t_34224052;
            ctx.N = ((int)(t_34224054) < 0);
            ctx.Z = (t_34224054 == 0u);
            ctx.C = (t_34224050_2 >= t_34224052);
            ctx.V = ((int)(((t_34224050_2 ^ t_34224052) & (t_34224050_2 ^ t_34224054))) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34224070u, true);
                goto Resume_25;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34224032u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34158316u, true);
            ctx.R14 = 34224065u;
            Recomp.PushActiveCall(34224064u);
            FUN_020936EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34224064u)) return;
            Resume_24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34224064u, 3, true);
            ctx.R0 = ctx.R5;
            uint t_34224060 = ctx.R0;
            uint t_34224062 = 132u;
            uint t_34224064_2 = t_34224060 + t_34224062;
            ctx.C = (t_34224064_2 < t_34224060);
            ctx.V = ((int)(((t_34224060 ^ t_34224064_2) & (t_34224062 ^ t_34224064_2))) < 0);
            ctx.R0 = t_34224064_2;
            Memory.Write32(ctx.R0, ctx.R6);
            Resume_25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34224064u, 3, true);
            // Both paths end here: FUN_020936B4 is called with R0 = 0 and its result becomes the
            // new word at base + 132, so the field is replaced whether or not it was zero before.
            uint t_34224068 = 0u;
            ctx.N = ((int)(t_34224068) < 0);
            ctx.Z = (t_34224068 == 0u);
            ctx.R0 = t_34224068;
            Scheduler.Cycles += CPUTiming.JumpCycles(34158260u, true);
            ctx.R14 = 34224077u;
            Recomp.PushActiveCall(34224076u);
            FUN_020936B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34224076u)) return;
            Resume_26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34224064u, 8, true);
            ctx.R1 = ctx.R5;
            uint t_34224076 = ctx.R1;
            uint t_34224078 = 132u;
            uint t_34224080 = t_34224076 + t_34224078;
            ctx.R1 = t_34224080;
            Memory.Write32(ctx.R1, ctx.R0);
            uint t_34224082 = ctx.R5;
            uint t_34224084 = 0u;
            uint t_34224086 = t_34224082 + t_34224084;
            ctx.C = (t_34224086 < t_34224082);
            ctx.V = ((int)(((t_34224082 ^ t_34224086) & (t_34224084 ^ t_34224086))) < 0);
            ctx.R0 = t_34224086;
            // Final call is FUN_020247D8 with R0 = base, R1 = 2 and R2 = 0; the pop below does not
            // touch R0, so its value after that call is what the caller sees.
            ctx.R1 = 2u;
            uint t_34224084_2 = 0u;
            ctx.N = ((int)(t_34224084_2) < 0);
            ctx.Z = (t_34224084_2 == 0u);
            ctx.R2 = t_34224084_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703896u, true);
            ctx.R14 = 34224093u;
            Recomp.PushActiveCall(34224092u);
            FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34224092u)) return;
            Resume_27:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34224064u, 1, true);
            // Pops the eight words pushed on entry, in the same order, into R1–R7 and a local for
            // the saved R14, then raises R13 by 32 to drop the frame.
            uint t_34224090 = ctx.R13;
            uint t_34224092_2 = t_34224090;
            ctx.R1 = Memory.Read32(t_34224092_2);
            ctx.R2 = Memory.Read32(t_34224092_2 + 4u);
            ctx.R3 = Memory.Read32(t_34224092_2 + 8u);
            ctx.R4 = Memory.Read32(t_34224092_2 + 12u);
            ctx.R5 = Memory.Read32(t_34224092_2 + 16u);
            ctx.R6 = Memory.Read32(t_34224092_2 + 20u);
            ctx.R7 = Memory.Read32(t_34224092_2 + 24u);
            uint t_34224092_3 = Memory.Read32(t_34224092_2 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_34224092_2, 8, false);
            ctx.R13 = t_34224090 + 32u;
            // The cost of the jump depends on whether bit 0 of the popped address selects Thumb
            // state.
            Scheduler.Cycles += CPUTiming.JumpCycles(t_34224092_3, (t_34224092_3 & 1) != 0u);
            // A popped address equal to returnTag is the normal return. Otherwise it is matched
            // against branch targets inside this method to re-enter at that label; any other
            // address in the 374 bytes from 34223738 throws JumpError. The unsigned subtraction
            // makes addresses below 34223738 wrap past the limit, so those, like everything above
            // the range, are treated as jumps out of this method.
            if ((t_34224092_3 & 0xFFFFFFFEu) != returnTag)
            {
                if ((t_34224092_3 & 0xFFFFFFFEu) == 34223780u) goto Resume_2;
                if ((t_34224092_3 & 0xFFFFFFFEu) == 34223782u) goto Resume_3;
                if ((t_34224092_3 & 0xFFFFFFFEu) == 34223816u) goto Resume_6;
                if ((t_34224092_3 & 0xFFFFFFFEu) == 34223830u) goto Resume_8;
                if ((t_34224092_3 & 0xFFFFFFFEu) == 34223872u) goto Resume_12;
                if ((t_34224092_3 & 0xFFFFFFFEu) == 34223886u) goto Resume_14;
                if ((t_34224092_3 & 0xFFFFFFFEu) == 34224070u) goto Resume_25;
                if ((t_34224092_3 & 0xFFFFFFFEu) - 34223738u < 374u)
                    throw Recomp.JumpError("FUN_020A3678", 34224092u, t_34224092_3);
                {
                    // R14 is captured before IndirectJump runs the target and is then passed with
                    // returnTag to TailJump.
                    uint _indretSave = ctx.R14;
                    Recomp.IndirectJump(ctx, t_34224092_3);
                    Recomp.TailJump(ctx, _indretSave, returnTag);
                }
            }
            // Clears CPSR bit 5 and sets it from bit 0 of the return address, which selects Thumb
            // state when that bit is 1.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t_34224092_3 & 1u) << 5), 0xFF);
        }
    }
}
