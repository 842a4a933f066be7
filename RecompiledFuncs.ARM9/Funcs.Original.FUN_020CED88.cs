/*
 * Saves R4–R7 and R14, opens a 444-byte frame, has FUN_0205B030 fill a work area at sp+392 from a
 * 598-byte record picked by R1, then switches on the byte at sp+442 through a halfword offset
 * table read from memory. Most cases scan five 6-byte work-area entries for a kind. A hit calls
 * FUN_020CE0D4 and FUN_0206BAC8 on R4 plus a case offset, often ORs a flag into the word at
 * R4+3736, and may index a copied constant table for FUN_020CE1FC. Completed paths meet at
 * _block_93_of_7 to pop and return. Cycles are charged throughout, and each call can unwind out
 * and later resume at its label.
 */
namespace RecompiledFuncs.ARM9;

using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its inputs in ctx registers. R0 is copied to R4 and is the base for every callee
        /// pointer. R1 selects a 598-byte record. R2 is parked at [sp] and reloaded as R2 for each
        /// FUN_020CE0D4 call. R3 is kept in R6 as the base for that call's R1 argument. The method
        /// returns nothing in C# terms; its effects are the memory writes, the bits ORed into the
        /// word at R4+3736 and the registers left in ctx.
        /// </summary>
        public static void FUN_020CED88(LibRecomp.RecompContext ctx)
        {
        // This is called before the resume check, so it runs on every entry, whether the method
        // starts fresh or continues from a resume label further down.
        Recomp.NoteEntry(34401672U);
        // Keeps the caller's return address with bit 0 cleared. The epilogue clears bit 0 of the
        // popped return address and compares the two to tell a plain return from any other target.
        // For example, R14 = 34400001 gives 34400000, and a popped 34400001 then matches it.
        uint _callerLr = ctx.R14 & ~1u;
        // When a resume is pending, the addresses below are tried in ascending order, and the
        // first one TakePendingResume accepts jumps straight to its label, skipping the prologue
        // and frame setup. That works only if ctx and the stack already hold the registers and the
        // 444-byte frame built by the interrupted run. If no address is accepted, execution falls
        // through and starts fresh even though a resume was pending.
        if (Recomp.HasPendingResume)
        {
            // Each _pr_ address is the return point of a call below, the same value passed to
            // PushActiveCall and TryResumeAt there, so a resume continues just after the call that
            // was unwinding. The _block_ addresses land on block starts instead.
            if (Recomp.TakePendingResume(34401704U)) goto _pr_34401704;
            if (Recomp.TakePendingResume(34401752U)) goto _block_1_of_7;
            if (Recomp.TakePendingResume(34401760U)) goto _block_2_of_7;
            if (Recomp.TakePendingResume(34401784U)) goto _block_3_of_7;
            if (Recomp.TakePendingResume(34401786U)) goto _block_4_of_7;
            if (Recomp.TakePendingResume(34401794U)) goto _block_5_of_7;
            if (Recomp.TakePendingResume(34401814U)) goto _pr_34401814;
            if (Recomp.TakePendingResume(34401820U)) goto _pr_34401820;
            if (Recomp.TakePendingResume(34401844U)) goto _block_8_of_7;
            if (Recomp.TakePendingResume(34401864U)) goto _block_9_of_7;
            if (Recomp.TakePendingResume(34401868U)) goto _pr_34401868;
            if (Recomp.TakePendingResume(34401872U)) goto _block_11_of_7;
            if (Recomp.TakePendingResume(34401880U)) goto _block_12_of_7;
            if (Recomp.TakePendingResume(34401904U)) goto _block_13_of_7;
            if (Recomp.TakePendingResume(34401906U)) goto _block_14_of_7;
            if (Recomp.TakePendingResume(34401914U)) goto _block_15_of_7;
            if (Recomp.TakePendingResume(34401934U)) goto _pr_34401934;
            if (Recomp.TakePendingResume(34401940U)) goto _pr_34401940;
            if (Recomp.TakePendingResume(34401958U)) goto _block_18_of_7;
            if (Recomp.TakePendingResume(34401960U)) goto _block_19_of_7;
            if (Recomp.TakePendingResume(34401966U)) goto _block_20_of_7;
            if (Recomp.TakePendingResume(34401986U)) goto _block_21_of_7;
            if (Recomp.TakePendingResume(34401990U)) goto _pr_34401990;
            if (Recomp.TakePendingResume(34401994U)) goto _block_23_of_7;
            if (Recomp.TakePendingResume(34402018U)) goto _pr_34402018;
            if (Recomp.TakePendingResume(34402024U)) goto _pr_34402024;
            if (Recomp.TakePendingResume(34402042U)) goto _block_26_of_7;
            if (Recomp.TakePendingResume(34402052U)) goto _pr_34402052;
            if (Recomp.TakePendingResume(34402054U)) goto _block_28_of_7;
            if (Recomp.TakePendingResume(34402076U)) goto _pr_34402076;
            if (Recomp.TakePendingResume(34402082U)) goto _pr_34402082;
            if (Recomp.TakePendingResume(34402102U)) goto _block_31_of_7;
            if (Recomp.TakePendingResume(34402110U)) goto _block_32_of_7;
            if (Recomp.TakePendingResume(34402134U)) goto _block_33_of_7;
            if (Recomp.TakePendingResume(34402136U)) goto _block_34_of_7;
            if (Recomp.TakePendingResume(34402144U)) goto _block_35_of_7;
            if (Recomp.TakePendingResume(34402166U)) goto _pr_34402166;
            if (Recomp.TakePendingResume(34402172U)) goto _pr_34402172;
            if (Recomp.TakePendingResume(34402188U)) goto _block_38_of_7;
            if (Recomp.TakePendingResume(34402206U)) goto _block_39_of_7;
            if (Recomp.TakePendingResume(34402214U)) goto _pr_34402214;
            if (Recomp.TakePendingResume(34402216U)) goto _block_41_of_7;
            if (Recomp.TakePendingResume(34402220U)) goto _block_42_of_7;
            if (Recomp.TakePendingResume(34402228U)) goto _block_43_of_7;
            if (Recomp.TakePendingResume(34402252U)) goto _block_44_of_7;
            if (Recomp.TakePendingResume(34402254U)) goto _block_45_of_7;
            if (Recomp.TakePendingResume(34402262U)) goto _block_46_of_7;
            if (Recomp.TakePendingResume(34402266U)) goto _block_47_of_7;
            if (Recomp.TakePendingResume(34402268U)) goto _block_48_of_7;
            if (Recomp.TakePendingResume(34402284U)) goto _pr_34402284;
            if (Recomp.TakePendingResume(34402290U)) goto _pr_34402290;
            if (Recomp.TakePendingResume(34402306U)) goto _block_51_of_7;
            if (Recomp.TakePendingResume(34402330U)) goto _block_52_of_7;
            if (Recomp.TakePendingResume(34402336U)) goto _block_53_of_7;
            if (Recomp.TakePendingResume(34402364U)) goto _block_54_of_7;
            if (Recomp.TakePendingResume(34402376U)) goto _block_55_of_7;
            if (Recomp.TakePendingResume(34402378U)) goto _block_56_of_7;
            if (Recomp.TakePendingResume(34402386U)) goto _block_57_of_7;
            if (Recomp.TakePendingResume(34402440U)) goto _block_58_of_7;
            if (Recomp.TakePendingResume(34402474U)) goto _pr_34402474;
            if (Recomp.TakePendingResume(34402486U)) goto _block_60_of_7;
            if (Recomp.TakePendingResume(34402488U)) goto _block_61_of_7;
            if (Recomp.TakePendingResume(34402490U)) goto _block_62_of_7;
            if (Recomp.TakePendingResume(34402498U)) goto _block_63_of_7;
            if (Recomp.TakePendingResume(34402518U)) goto _pr_34402518;
            if (Recomp.TakePendingResume(34402524U)) goto _pr_34402524;
            if (Recomp.TakePendingResume(34402542U)) goto _block_66_of_7;
            if (Recomp.TakePendingResume(34402544U)) goto _block_67_of_7;
            if (Recomp.TakePendingResume(34402550U)) goto _block_68_of_7;
            if (Recomp.TakePendingResume(34402572U)) goto _block_69_of_7;
            if (Recomp.TakePendingResume(34402580U)) goto _block_70_of_7;
            if (Recomp.TakePendingResume(34402604U)) goto _block_71_of_7;
            if (Recomp.TakePendingResume(34402606U)) goto _block_72_of_7;
            if (Recomp.TakePendingResume(34402614U)) goto _block_73_of_7;
            if (Recomp.TakePendingResume(34402634U)) goto _pr_34402634;
            if (Recomp.TakePendingResume(34402640U)) goto _pr_34402640;
            if (Recomp.TakePendingResume(34402664U)) goto _block_76_of_7;
            if (Recomp.TakePendingResume(34402686U)) goto _block_77_of_7;
            if (Recomp.TakePendingResume(34402694U)) goto _block_78_of_7;
            if (Recomp.TakePendingResume(34402718U)) goto _block_79_of_7;
            if (Recomp.TakePendingResume(34402720U)) goto _block_80_of_7;
            if (Recomp.TakePendingResume(34402728U)) goto _block_81_of_7;
            if (Recomp.TakePendingResume(34402750U)) goto _pr_34402750;
            if (Recomp.TakePendingResume(34402756U)) goto _pr_34402756;
            if (Recomp.TakePendingResume(34402778U)) goto _block_84_of_7;
            if (Recomp.TakePendingResume(34402796U)) goto _block_85_of_7;
            if (Recomp.TakePendingResume(34402820U)) goto _pr_34402820;
            if (Recomp.TakePendingResume(34402822U)) goto _block_87_of_7;
            if (Recomp.TakePendingResume(34402840U)) goto _pr_34402840;
            if (Recomp.TakePendingResume(34402850U)) goto _pr_34402850;
            if (Recomp.TakePendingResume(34402862U)) goto _pr_34402862;
            if (Recomp.TakePendingResume(34402864U)) goto _block_91_of_7;
            if (Recomp.TakePendingResume(34402866U)) goto _block_92_of_7;
            // The last candidate is the return point of the closing FUN_0206BAC8 call, which leads
            // straight into the epilogue.
            if (Recomp.TakePendingResume(34402870U)) goto _pr_34402870;
        }
        // Fetch cost is charged in address-and-count slices as each stretch of instructions is
        // passed; these two slices cover the instructions ahead of the first block note.
        Scheduler.Cycles += CPUTiming.FetchCycles(34401664U, 12, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34401696U, 4, true);
        Recomp.NoteBlock(ctx, 34401672U);
        // Events are serviced only once the accumulated cycles reach Scheduler.NextEvent. Every
        // scan and copy loop below repeats this NoteBlock/HandleEvents pair at its head, so a loop
        // cannot run past a due event by more than one pass.
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34401672U);
        // Pushes R4–R7 and R14 as five consecutive words below the incoming R13, lowest register
        // at the lowest address. The epilogue reads them back in the same order.
        uint r13_val_0 = ctx.R13;
        uint r13_addr_1 = r13_val_0 - (uint)(20U);
        Memory.Write32(r13_addr_1, ctx.R4);
        Memory.Write32(r13_addr_1 + 4, ctx.R5);
        Memory.Write32(r13_addr_1 + 8, ctx.R6);
        Memory.Write32(r13_addr_1 + 12, ctx.R7);
        Memory.Write32(r13_addr_1 + 16, ctx.R14);
        // Subtracts the saving for a sequential five-word transfer starting at r13_addr_1. The
        // epilogue applies the same adjustment to its five-word read.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_addr_1, 5, true);
        ctx.R13 = r13_val_0 - (uint)(20U);
        // Opens a 444-byte frame. From the new R13 it holds the saved R2 at +0, and constant
        // tables copied to +4 (48 bytes), +52, +108, +184 and +288 (56 bytes each), and +240 and
        // +344 (48 bytes each). It also holds a FUN_0205B094 result area at +164 and the work area
        // from +392 up to the frame end at +444.
        ctx.R13 = (ctx.R13 - (uint)(444U));
        // Charges the word load from 34402400 that supplies the next constant, while the constant
        // itself is written directly. Every ReadWordCycles call below follows the same pattern.
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402400U);
        // R7 holds the record stride here. The case at _block_85_of_7 later relies on R7 still
        // being 598 to form 598 + 174 = 772.
        ctx.R7 = (uint)(598U);
        // R4 keeps the incoming R0 for the whole method. Every FUN_020CE0D4, FUN_020CE1FC and
        // FUN_0206BAC8 call takes R4, or R4 plus a case offset, as R0, and the flag word sits at
        // R4+3736.
        ctx.R4 = ctx.R0;
        // Parks the incoming R2 at [sp]. Each case reloads it with Loads.Word(ctx.R13) as the R2
        // argument of FUN_020CE0D4, because R2 is reused in between.
        Memory.Write32(ctx.R13, ctx.R2);
        ctx.R0 = ctx.R1;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402404U);
        ctx.R2 = (uint)(35265420U);
        // Scales the index by the 598-byte stride with 32-bit wraparound; for R1 = 3 this gives
        // 1794.
        ctx.R0 = unchecked(ctx.R7 * ctx.R0);
        // Record address = 35265420 + 598 × index, so index 3 gives 35265420 + 1794 = 35267214.
        ctx.R1 = ctx.R2 + ctx.R0;
        // R5 takes the record address here and becomes record+20 below. The byte at R5+7, that is
        // record+27, is what most cases test and then use as a table index.
        ctx.R5 = ctx.R1;
        // The halfword at record+20 becomes the second argument of FUN_0205B030.
        ctx.R1 = Loads.Halfword(ctx.R1 + (uint)(20U));
        // First argument of FUN_0205B030 is the work area at sp+392. The scans below read it in
        // 6-byte entries, and its byte at sp+442 selects the case.
        ctx.R0 = (uint)(ctx.R13 + (uint)(392U));
        // R6 keeps the incoming R3; each case adds 72, 66, 54 or 18 to it to form the R1 argument
        // of FUN_020CE0D4.
        ctx.R6 = ctx.R3;
        // R5 = record+20, computed with the flag updates of an add-with-flags. With record
        // 35267214 from the earlier example, R5 becomes 35267234.
        uint _s2_left_32 = ctx.R5;
        uint _s2_right_33 = (uint)(20U);
        uint _s2_result_34 = _s2_left_32 + _s2_right_33;
        ctx.N = (int)(_s2_result_34) < 0;
        ctx.Z = _s2_result_34 == 0;
        ctx.C = _s2_result_34 < _s2_left_32;
        ctx.V = (int)((_s2_left_32 ^ _s2_result_34) & (_s2_right_33 ^ _s2_result_34)) < 0;
        ctx.R5 = _s2_result_34;
        // Calls follow one pattern. The branch to the callee's address is charged, and R14 gets
        // the return address with bit 0 set. The call is bracketed by
        // PushActiveCall/PopActiveCall, and afterwards the method returns at once if an unwind is
        // under way and TryResumeAt does not accept this return point. Such a return leaves the
        // frame and pushed registers on the stack for a later resume at the matching _pr_ label.
        Scheduler.Cycles += CPUTiming.JumpCycles(33927216U, true);
        // 34401705 is the return point 34401704 with bit 0 set. The epilogue strips this bit when
        // matching, and the _ret step copies it into the Thumb bit.
        ctx.R14 = 34401705U;
        Recomp.PushActiveCall(34401704U);
        Funcs.FUN_0205B030(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34401704U)) return;
        // Resume point after FUN_0205B030; the entry dispatch jumps here when 34401704 is pending.
        _pr_34401704:
        Scheduler.Cycles += CPUTiming.FetchCycles(34401696U, 4, true);
        // Points at sp+424, so the byte read next is at sp+442, inside the 52 bytes of work area
        // from sp+392 to the frame end.
        ctx.R0 = (uint)(ctx.R13 + (uint)(424U));
        ctx.R0 = (uint)(Memory.Read8(ctx.R0 + (uint)(18U)));
        uint _s2_left_35 = ctx.R0;
        uint _s2_right_36 = (uint)(13U);
        uint _s2_result_37 = _s2_left_35 - _s2_right_36;
        ctx.N = (int)(_s2_result_37) < 0;
        ctx.Z = _s2_result_37 == 0;
        ctx.C = _s2_left_35 >= _s2_right_36;
        ctx.V = (int)((_s2_left_35 ^ _s2_right_36) & (_s2_left_35 ^ _s2_result_37)) < 0;
        // C set with Z clear after subtracting 13 means the selector is unsigned higher than 13. A
        // selector of 14 gives 1 with C set and Z clear, and goes to the exit. 13 gives 0 with Z
        // set and uses the table. So only selectors 0 to 13 reach the jump table, and larger bytes
        // return without any call.
        if (ctx.C && !ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34401958U, true);
            goto _block_18_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34401696U, 6, true);
        uint _s3_left_38 = ctx.R0;
        uint _s3_right_39 = ctx.R0;
        // Doubles the selector to a halfword offset. With the 34401718 base and the +6 in the
        // load, entry n is read at 34401724 + 2n, so selector 5 reads 34401734.
        uint _s3_result_40 = _s3_left_38 + _s3_right_39;
        ctx.V = (int)((_s3_left_38 ^ _s3_result_40) & (_s3_right_39 ^ _s3_result_40)) < 0;
        ctx.R0 = _s3_result_40;
        ctx.R0 = (uint)(ctx.R0 + (uint)(34401718U));
        ctx.R0 = Loads.Halfword(ctx.R0 + (uint)(6U));
        // Shifting left 16 and then arithmetically right 16 sign-extends the 16-bit table value,
        // so 0xFFF0 becomes -16.
        ctx.R0 = (uint)((uint)(int)(ctx.R0) << 16);
        uint _s3_value_41 = (uint)((uint)((int)(ctx.R0) >> 16));
        ctx.N = (int)(_s3_value_41) < 0;
        ctx.Z = _s3_value_41 == 0;
        ctx.C = (ctx.R0 & (uint)(0x8000)) != 0;
        ctx.R0 = _s3_value_41;
        // Branch target = 34401726 + signed offset. An offset of 26 lands on 34401752,
        // _block_1_of_7. An offset of -16 gives 34401710, which matches no case and throws.
        uint _jp_target_42 = (uint)(34401726U + ctx.R0);
        Scheduler.Cycles += CPUTiming.JumpCycles(_jp_target_42, true);
        // Bit 0 is cleared before matching. The nine accepted targets are tested in three address
        // ranges; eight of them start a case and 34402870 goes straight to the epilogue.
        uint _idtest_43 = _jp_target_42 & ~1u;
        if (_idtest_43 <= 34402220u)
        {
            if (_idtest_43 == 34401752u) goto _block_1_of_7;
            if (_idtest_43 == 34401872u) goto _block_11_of_7;
            if (_idtest_43 == 34402102u) goto _block_31_of_7;
            if (_idtest_43 == 34402220u) goto _block_42_of_7;
        }
        else if (_idtest_43 <= 34402572u)
        {
            if (_idtest_43 == 34402330u) goto _block_52_of_7;
            if (_idtest_43 == 34402572u) goto _block_69_of_7;
        }
        else
        {
            if (_idtest_43 == 34402686u) goto _block_77_of_7;
            if (_idtest_43 == 34402796u) goto _block_85_of_7;
            if (_idtest_43 == 34402870u) goto _block_93_of_7;
        }
        // Any other target throws with the method name, the address of the table branch and the
        // computed target, instead of continuing at an unknown place.
        throw Recomp.SwitchError("FUN_020CED88", 34401722U, _jp_target_42);
        
        // Case scanning for kind 4. R1 is the found flag, R0 the entry index and R7 the 6-byte
        // stride. It jumps to the loop test first, which with R0 = 0 always enters the body.
        _block_1_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34401728U, 4, true);
        ctx.R1 = (uint)(0U);
        ctx.R0 = (uint)(0U);
        ctx.R7 = (uint)(6U);
        Scheduler.Cycles += CPUTiming.JumpCycles(34401786U, true);
        goto _block_4_of_7;
        _block_2_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34401760U, 8, true);
        Recomp.NoteBlock(ctx, 34401760U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34401760U);
        // Entry address = sp+392 + 6 × index, so index 2 reads the entry at sp+404. Its halfword
        // at +4 is compared with the kind, and its halfword at +6 must be nonzero for a hit.
        ctx.R3 = ctx.R0;
        ctx.R3 = unchecked(ctx.R7 * ctx.R3);
        ctx.R2 = (uint)(ctx.R13 + (uint)(392U));
        ctx.R3 = ctx.R2 + ctx.R3;
        ctx.R2 = Loads.Halfword(ctx.R3 + (uint)(4U));
        // R1 is cleared on every pass, so the flag reflects only the entry just examined. The loop
        // continues only while it is zero anyway.
        ctx.R1 = (uint)(0U);
        uint _s2_left_44 = ctx.R2;
        uint _s2_right_45 = (uint)(4U);
        uint _s2_result_46 = _s2_left_44 - _s2_right_45;
        ctx.Z = _s2_result_46 == 0;
        // A hit needs both halves: the +4 halfword equal to 4 and a nonzero halfword at +6. A miss
        // on either branches to the increment with R1 still 0.
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34401784U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34401760U, 3, true);
            ctx.R2 = Loads.Halfword(ctx.R3 + (uint)(6U));
            uint _cv_47 = ctx.R2;
            ctx.Z = _cv_47 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34401784U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34401760U, 1, true);
                ctx.R1 = (uint)(1U);
            }
        }
        
        // The index is stepped even after a hit; the test below then stops on R1 rather than on
        // the count.
        _block_3_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34401760U, 1, true);
        ctx.R0 = (uint)(ctx.R0 + (uint)(1U));
        
        // N equal to V after subtracting 5 is a signed greater-or-equal test. R0 = 5 gives 0 with
        // N and V clear and leaves the loop. R0 = 4 gives -1 with N set and V clear and goes on to
        // the R1 check. At most five entries are examined, the last at sp+416.
        _block_4_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34401760U, 2, true);
        uint _s2_left_48 = ctx.R0;
        uint _s2_right_49 = (uint)(5U);
        uint _s2_result_50 = _s2_left_48 - _s2_right_49;
        ctx.N = (int)(_s2_result_50) < 0;
        ctx.V = (int)((_s2_left_48 ^ _s2_right_49) & (_s2_left_48 ^ _s2_result_50)) < 0;
        if (ctx.N == ctx.V)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34401794U, true);
        }
        else
        {
            // Both outcomes reach _block_5_of_7 once R1 is nonzero; only a miss below the count
            // loops back to _block_2_of_7.
            Scheduler.Cycles += CPUTiming.FetchCycles(34401760U, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34401792U, 1, true);
            uint _cv_51 = ctx.R1;
            ctx.Z = _cv_51 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34401760U, true);
                goto _block_2_of_7;
            }
        }
        
        // Compares the found flag with 0. With no kind-4 hit, control goes to the shared exit
        // _block_18_of_7 and no further calls are made.
        _block_5_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34401792U, 2, true);
        uint _s2_left_52 = ctx.R1;
        uint _s2_right_53 = (uint)(0U);
        uint _s2_result_54 = _s2_left_52 - _s2_right_53;
        ctx.N = (int)(_s2_result_54) < 0;
        ctx.Z = _s2_result_54 == 0;
        ctx.C = _s2_left_52 >= _s2_right_53;
        ctx.V = (int)((_s2_left_52 ^ _s2_right_53) & (_s2_left_52 ^ _s2_result_54)) < 0;
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34401958U, true);
            goto _block_18_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34401792U, 8, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402408U);
        // R7 keeps 2572 across the first call so R0 can be rebuilt as R4 + 2572 for FUN_0206BAC8
        // once FUN_020CE0D4 returns.
        ctx.R7 = (uint)(2572U);
        // Argument setup for FUN_020CE0D4 in this case: R0 = R4 + 2572, R1 = incoming R3 + 72, R2
        // = the value parked at [sp], and R3 = 86.
        ctx.R6 = (uint)(ctx.R6 + (uint)(72U));
        ctx.R2 = Loads.Word(ctx.R13);
        ctx.R0 = (uint)(ctx.R4 + ctx.R7);
        uint _s2_left_55 = ctx.R6;
        uint _s2_right_56 = (uint)(0U);
        uint _s2_result_57 = _s2_left_55 + _s2_right_56;
        ctx.C = _s2_result_57 < _s2_left_55;
        ctx.V = (int)((_s2_left_55 ^ _s2_result_57) & (_s2_right_56 ^ _s2_result_57)) < 0;
        ctx.R1 = _s2_result_57;
        uint _ldx_58 = 86U;
        ctx.N = (int)(_ldx_58) < 0;
        ctx.Z = _ldx_58 == 0;
        ctx.R3 = (uint)(_ldx_58);
        Scheduler.Cycles += CPUTiming.JumpCycles(34398420U, true);
        ctx.R14 = 34401815U;
        Recomp.PushActiveCall(34401814U);
        Funcs.FUN_020CE0D4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34401814U)) return;
        _pr_34401814:
        Scheduler.Cycles += CPUTiming.FetchCycles(34401792U, 3, true);
        // Rebuilds R0 = R4 + R7 for FUN_0206BAC8, relying on R4 and R7 holding the same values
        // after the call.
        uint _s2_left_59 = ctx.R4;
        uint _s2_right_60 = (uint)(ctx.R7);
        uint _s2_result_61 = _s2_left_59 + _s2_right_60;
        ctx.N = (int)(_s2_result_61) < 0;
        ctx.Z = _s2_result_61 == 0;
        ctx.C = _s2_result_61 < _s2_left_59;
        ctx.V = (int)((_s2_left_59 ^ _s2_result_61) & (_s2_right_60 ^ _s2_result_61)) < 0;
        ctx.R0 = _s2_result_61;
        Scheduler.Cycles += CPUTiming.JumpCycles(33995464U, true);
        ctx.R14 = 34401821U;
        Recomp.PushActiveCall(34401820U);
        Funcs.FUN_0206BAC8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34401820U)) return;
        _pr_34401820:
        Scheduler.Cycles += CPUTiming.FetchCycles(34401792U, 2, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34401824U, 7, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402412U);
        // Read-modify-write of the word at R4+3736: 2 << 10 = 2048 is ORed in and every other bit
        // is kept. This case and _block_69_of_7 set 2048; the other cases set 1024, 256 or 32.
        ctx.R1 = (uint)(3736U);
        ctx.R0 = (uint)(2U);
        ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
        ctx.R0 = (uint)((uint)(ctx.R0) << 10);
        ctx.R0 = (uint)(ctx.R0 | ctx.R2);
        Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
        // R6 now takes the byte at record+27, replacing the offset base. It serves both as the
        // go/no-go test and as the table index below.
        ctx.R6 = (uint)(Memory.Read8(ctx.R5 + (uint)(7U)));
        uint _s2_left_62 = ctx.R6;
        uint _s2_right_63 = (uint)(1U);
        uint _s2_result_64 = _s2_left_62 - _s2_right_63;
        ctx.N = (int)(_s2_result_64) < 0;
        ctx.Z = _s2_result_64 == 0;
        ctx.C = _s2_left_62 >= _s2_right_63;
        ctx.V = (int)((_s2_left_62 ^ _s2_right_63) & (_s2_left_62 ^ _s2_result_64)) < 0;
        // C clear or Z set after subtracting 1 is an unsigned lower-or-same test, so bytes 0 and 1
        // exit here and 2 and above continue. For 1 the result is 0 with C and Z both set, so it
        // exits.
        if (!ctx.C || ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34401958U, true);
            goto _block_18_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34401824U, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402416U);
        // Sets up a copy of six 8-byte pairs, 48 bytes or 12 words, from 34576196 into the frame
        // at sp+344.
        ctx.R5 = (uint)(34576196U);
        ctx.R3 = (uint)(ctx.R13 + (uint)(344U));
        ctx.R2 = (uint)(6U);
        
        // Copy loop: each pass loads two words from R5, stores them at R3, advances both pointers
        // by 8 and counts R2 down, stopping when R2 reaches 0. The SequentialSaving subtractions
        // discount the two-word bursts, and one extra cycle is charged per pass.
        _block_8_of_7:;
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34401824U, 4, true);
        Recomp.NoteBlock(ctx, 34401844U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34401844U);
        uint _addr_65 = ctx.R5;
        uint _addr_66 = _addr_65;
        ctx.R0 = Memory.Read32(_addr_66);
        ctx.R1 = Memory.Read32(_addr_66 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_66, 2, false);
        ctx.R5 = _addr_65 + (uint)(8U);
        uint _addr_67 = ctx.R3;
        uint _addr_68 = _addr_67;
        Memory.Write32(_addr_68, ctx.R0);
        Memory.Write32(_addr_68 + 4, ctx.R1);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_68, 2, true);
        ctx.R3 = _addr_67 + (uint)(8U);
        uint _s2_left_69 = ctx.R2;
        uint _s2_right_70 = (uint)(1U);
        uint _s2_result_71 = _s2_left_69 - _s2_right_70;
        ctx.Z = _s2_result_71 == 0;
        ctx.R2 = _s2_result_71;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34401844U, true);
            goto _block_8_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34401824U, 2, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34401856U, 4, true);
        // Picks word number byte from the copied table: R2 = word at sp+344 + byte × 4, so byte 3
        // reads sp+356.
        ctx.R3 = (uint)(ctx.R6 << 2);
        ctx.R2 = (uint)(ctx.R13 + (uint)(344U));
        ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
        uint _s3_left_72 = ctx.R4;
        uint _s3_right_73 = (uint)(0U);
        uint _s3_result_74 = _s3_left_72 + _s3_right_73;
        ctx.C = _s3_result_74 < _s3_left_72;
        ctx.V = (int)((_s3_left_72 ^ _s3_result_74) & (_s3_right_73 ^ _s3_result_74)) < 0;
        ctx.R0 = _s3_result_74;
        // FUN_020CE1FC arguments for this case are R0 = R4, R1 = 11, R2 = the chosen table word,
        // and R3 = 86, the same value passed as R3 to FUN_020CE0D4.
        ctx.R1 = (uint)(11U);
        uint _ldx_75 = 86U;
        ctx.N = (int)(_ldx_75) < 0;
        ctx.Z = _ldx_75 == 0;
        ctx.R3 = (uint)(_ldx_75);
        
        // Shared tail for the kind-4, kind-6 (_block_42_of_7) and kind-5 (_block_69_of_7) cases,
        // which set up R0 to R3 before jumping here. All three used 2572, which is why R0 is reset
        // to 2572 after the call.
        _block_9_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34401856U, 2, true);
        Recomp.NoteBlock(ctx, 34401864U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34401864U);
        Scheduler.Cycles += CPUTiming.JumpCycles(34398716U, true);
        ctx.R14 = 34401869U;
        Recomp.PushActiveCall(34401868U);
        Funcs.FUN_020CE1FC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34401868U)) return;
        _pr_34401868:
        Scheduler.Cycles += CPUTiming.FetchCycles(34401856U, 2, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402408U);
        // R0 = 2572 is the offset that _block_41_of_7 adds to R4 for the closing FUN_0206BAC8
        // call.
        ctx.R0 = (uint)(2572U);
        Scheduler.Cycles += CPUTiming.JumpCycles(34402216U, true);
        goto _block_41_of_7;
        
        // Case scanning for kind 3, with the same flag, index and stride setup as the kind-4 case.
        _block_11_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34401856U, 4, true);
        ctx.R1 = (uint)(0U);
        ctx.R0 = (uint)(0U);
        ctx.R7 = (uint)(6U);
        Scheduler.Cycles += CPUTiming.JumpCycles(34401906U, true);
        goto _block_14_of_7;
        _block_12_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34401856U, 4, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34401888U, 4, true);
        Recomp.NoteBlock(ctx, 34401880U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34401880U);
        // Same entry test as the kind-4 loop, but matching kind 3; a hit still needs a nonzero
        // halfword at +6.
        ctx.R3 = ctx.R0;
        ctx.R3 = unchecked(ctx.R7 * ctx.R3);
        ctx.R2 = (uint)(ctx.R13 + (uint)(392U));
        ctx.R3 = ctx.R2 + ctx.R3;
        ctx.R2 = Loads.Halfword(ctx.R3 + (uint)(4U));
        ctx.R1 = (uint)(0U);
        uint _s2_left_76 = ctx.R2;
        uint _s2_right_77 = (uint)(3U);
        uint _s2_result_78 = _s2_left_76 - _s2_right_77;
        ctx.Z = _s2_result_78 == 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34401904U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34401888U, 3, true);
            ctx.R2 = Loads.Halfword(ctx.R3 + (uint)(6U));
            uint _cv_79 = ctx.R2;
            ctx.Z = _cv_79 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34401904U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34401888U, 1, true);
                ctx.R1 = (uint)(1U);
            }
        }
        
        _block_13_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34401888U, 1, true);
        ctx.R0 = (uint)(ctx.R0 + (uint)(1U));
        
        _block_14_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34401888U, 2, true);
        uint _s2_left_80 = ctx.R0;
        uint _s2_right_81 = (uint)(5U);
        uint _s2_result_82 = _s2_left_80 - _s2_right_81;
        ctx.N = (int)(_s2_result_82) < 0;
        ctx.V = (int)((_s2_left_80 ^ _s2_right_81) & (_s2_left_80 ^ _s2_result_82)) < 0;
        if (ctx.N == ctx.V)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34401914U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34401888U, 2, true);
            uint _cv_83 = ctx.R1;
            ctx.Z = _cv_83 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34401880U, true);
                goto _block_12_of_7;
            }
        }
        
        // Unlike the other scans, a miss here does not exit; _block_23_of_7 then decides from the
        // record byte alone.
        _block_15_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34401888U, 2, true);
        uint _cv_84 = ctx.R1;
        ctx.Z = _cv_84 == 0;
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34401994U, true);
            goto _block_23_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34401888U, 1, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34401920U, 7, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402420U);
        // Hit path for FUN_020CE0D4: R0 = R4 + 2372, R1 = incoming R3 + 66, R2 = [sp], and R3 =
        // 93. 2372 stays in R7 for the following FUN_0206BAC8 call.
        ctx.R7 = (uint)(2372U);
        ctx.R6 = (uint)(ctx.R6 + (uint)(66U));
        ctx.R2 = Loads.Word(ctx.R13);
        ctx.R0 = (uint)(ctx.R4 + ctx.R7);
        uint _s2_left_85 = ctx.R6;
        uint _s2_right_86 = (uint)(0U);
        uint _s2_result_87 = _s2_left_85 + _s2_right_86;
        ctx.C = _s2_result_87 < _s2_left_85;
        ctx.V = (int)((_s2_left_85 ^ _s2_result_87) & (_s2_right_86 ^ _s2_result_87)) < 0;
        ctx.R1 = _s2_result_87;
        uint _ldx_88 = 93U;
        ctx.N = (int)(_ldx_88) < 0;
        ctx.Z = _ldx_88 == 0;
        ctx.R3 = (uint)(_ldx_88);
        Scheduler.Cycles += CPUTiming.JumpCycles(34398420U, true);
        ctx.R14 = 34401935U;
        Recomp.PushActiveCall(34401934U);
        Funcs.FUN_020CE0D4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34401934U)) return;
        _pr_34401934:
        Scheduler.Cycles += CPUTiming.FetchCycles(34401920U, 3, true);
        uint _s2_left_89 = ctx.R4;
        uint _s2_right_90 = (uint)(ctx.R7);
        uint _s2_result_91 = _s2_left_89 + _s2_right_90;
        ctx.N = (int)(_s2_result_91) < 0;
        ctx.Z = _s2_result_91 == 0;
        ctx.C = _s2_result_91 < _s2_left_89;
        ctx.V = (int)((_s2_left_89 ^ _s2_result_91) & (_s2_right_90 ^ _s2_result_91)) < 0;
        ctx.R0 = _s2_result_91;
        Scheduler.Cycles += CPUTiming.JumpCycles(33995464U, true);
        ctx.R14 = 34401941U;
        Recomp.PushActiveCall(34401940U);
        Funcs.FUN_0206BAC8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34401940U)) return;
        _pr_34401940:
        Scheduler.Cycles += CPUTiming.FetchCycles(34401920U, 6, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34401952U, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402412U);
        // Sets 1 << 10 = 1024 in the word at R4+3736, leaving its other bits.
        ctx.R1 = (uint)(3736U);
        ctx.R0 = (uint)(1U);
        ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
        ctx.R0 = (uint)((uint)(ctx.R0) << 10);
        ctx.R0 = (uint)(ctx.R0 | ctx.R2);
        Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
        ctx.R6 = (uint)(Memory.Read8(ctx.R5 + (uint)(7U)));
        uint _s2_left_92 = ctx.R6;
        uint _s2_right_93 = (uint)(1U);
        uint _s2_result_94 = _s2_left_92 - _s2_right_93;
        ctx.N = (int)(_s2_result_94) < 0;
        ctx.Z = _s2_result_94 == 0;
        ctx.C = _s2_left_92 >= _s2_right_93;
        ctx.V = (int)((_s2_left_92 ^ _s2_right_93) & (_s2_left_92 ^ _s2_result_94)) < 0;
        // C set with Z clear means a byte above 1. Bytes of 2 and up copy the table, while 0 and 1
        // fall through to the shared exit.
        if (ctx.C && !ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34401960U, true);
            goto _block_19_of_7;
        }
        
        // Shared exit for a selector above 13, a kind-4 miss and a record byte of 0 or 1. It
        // reaches the epilogue without the closing FUN_0206BAC8 call.
        _block_18_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34401952U, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(34402870U, true);
        goto _block_93_of_7;
        // Copies seven 8-byte pairs, 56 bytes or 14 words, from 34576292 to sp+288.
        _block_19_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34401952U, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402424U);
        ctx.R5 = (uint)(34576292U);
        ctx.R3 = (uint)(ctx.R13 + (uint)(288U));
        ctx.R2 = (uint)(7U);
        
        _block_20_of_7:;
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34401952U, 4, true);
        Recomp.NoteBlock(ctx, 34401966U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34401966U);
        uint _addr_95 = ctx.R5;
        uint _addr_96 = _addr_95;
        ctx.R0 = Memory.Read32(_addr_96);
        ctx.R1 = Memory.Read32(_addr_96 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_96, 2, false);
        ctx.R5 = _addr_95 + (uint)(8U);
        uint _addr_97 = ctx.R3;
        uint _addr_98 = _addr_97;
        Memory.Write32(_addr_98, ctx.R0);
        Memory.Write32(_addr_98 + 4, ctx.R1);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_98, 2, true);
        ctx.R3 = _addr_97 + (uint)(8U);
        uint _s2_left_99 = ctx.R2;
        uint _s2_right_100 = (uint)(1U);
        uint _s2_result_101 = _s2_left_99 - _s2_right_100;
        ctx.Z = _s2_result_101 == 0;
        ctx.R2 = _s2_result_101;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34401966U, true);
            goto _block_20_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34401952U, 5, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34401984U, 1, true);
        // R2 = word at sp+288 + byte × 4, then R0 = R4, R1 = 10 and R3 = 93 are set for
        // FUN_020CE1FC.
        ctx.R3 = (uint)(ctx.R6 << 2);
        ctx.R2 = (uint)(ctx.R13 + (uint)(288U));
        ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
        uint _s3_left_102 = ctx.R4;
        uint _s3_right_103 = (uint)(0U);
        uint _s3_result_104 = _s3_left_102 + _s3_right_103;
        ctx.C = _s3_result_104 < _s3_left_102;
        ctx.V = (int)((_s3_left_102 ^ _s3_result_104) & (_s3_right_103 ^ _s3_result_104)) < 0;
        ctx.R0 = _s3_result_104;
        ctx.R1 = (uint)(10U);
        uint _ldx_105 = 93U;
        ctx.N = (int)(_ldx_105) < 0;
        ctx.Z = _ldx_105 == 0;
        ctx.R3 = (uint)(_ldx_105);
        
        // Shared by the kind-3 hit path and the _block_67_of_7 path. Both used 2372, which is
        // reloaded into R0 after the call.
        _block_21_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34401984U, 2, true);
        Recomp.NoteBlock(ctx, 34401986U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34401986U);
        Scheduler.Cycles += CPUTiming.JumpCycles(34398716U, true);
        ctx.R14 = 34401991U;
        Recomp.PushActiveCall(34401990U);
        Funcs.FUN_020CE1FC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34401990U)) return;
        _pr_34401990:
        Scheduler.Cycles += CPUTiming.FetchCycles(34401984U, 2, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402420U);
        ctx.R0 = (uint)(2372U);
        Scheduler.Cycles += CPUTiming.JumpCycles(34402216U, true);
        goto _block_41_of_7;
        
        // Kind-3 miss. R5 still holds record+20 on this path, so this reads record+27. A value of
        // 1 continues here with R3 = 87, and any other value goes to _block_28_of_7.
        _block_23_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34401984U, 3, true);
        ctx.R0 = (uint)(Memory.Read8(ctx.R5 + (uint)(7U)));
        uint _s2_left_106 = ctx.R0;
        uint _s2_right_107 = (uint)(1U);
        uint _s2_result_108 = _s2_left_106 - _s2_right_107;
        ctx.Z = _s2_result_108 == 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402054U, true);
            goto _block_28_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34401984U, 8, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402016U, 1, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402420U);
        // Same FUN_020CE0D4 setup as the hit path, except that R3 is 87 and R1 is taken from R6
        // before R6 is overwritten.
        ctx.R7 = (uint)(2372U);
        ctx.R6 = (uint)(ctx.R6 + (uint)(66U));
        ctx.R1 = ctx.R6;
        ctx.R2 = Loads.Word(ctx.R13);
        uint _s2_left_109 = ctx.R4;
        uint _s2_right_110 = (uint)(ctx.R7);
        uint _s2_result_111 = _s2_left_109 + _s2_right_110;
        ctx.C = _s2_result_111 < _s2_left_109;
        ctx.V = (int)((_s2_left_109 ^ _s2_result_111) & (_s2_right_110 ^ _s2_result_111)) < 0;
        ctx.R0 = _s2_result_111;
        // 87 is written to both R3 and R6. R6 carries it past both calls so _block_26_of_7 can
        // pass it again as R3.
        ctx.R3 = (uint)(87U);
        uint _ldx_112 = 87U;
        ctx.N = (int)(_ldx_112) < 0;
        ctx.Z = _ldx_112 == 0;
        ctx.R6 = (uint)(_ldx_112);
        Scheduler.Cycles += CPUTiming.JumpCycles(34398420U, true);
        ctx.R14 = 34402019U;
        Recomp.PushActiveCall(34402018U);
        Funcs.FUN_020CE0D4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402018U)) return;
        _pr_34402018:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402016U, 3, true);
        uint _s2_left_113 = ctx.R4;
        uint _s2_right_114 = (uint)(ctx.R7);
        uint _s2_result_115 = _s2_left_113 + _s2_right_114;
        ctx.N = (int)(_s2_result_115) < 0;
        ctx.Z = _s2_result_115 == 0;
        ctx.C = _s2_result_115 < _s2_left_113;
        ctx.V = (int)((_s2_left_113 ^ _s2_result_115) & (_s2_right_114 ^ _s2_result_115)) < 0;
        ctx.R0 = _s2_result_115;
        Scheduler.Cycles += CPUTiming.JumpCycles(33995464U, true);
        ctx.R14 = 34402025U;
        Recomp.PushActiveCall(34402024U);
        Funcs.FUN_0206BAC8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402024U)) return;
        _pr_34402024:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402016U, 9, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402412U);
        // Sets 1024 in the word at R4+3736.
        ctx.R1 = (uint)(3736U);
        ctx.R0 = (uint)(1U);
        ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
        ctx.R0 = (uint)((uint)(ctx.R0) << 10);
        ctx.R0 = (uint)(ctx.R0 | ctx.R2);
        Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
        // Re-reads record+27 into R2. At or below 1 it exits via _block_47_of_7; otherwise the
        // byte itself, not a table word, becomes R2 for FUN_020CE1FC.
        ctx.R2 = (uint)(Memory.Read8(ctx.R5 + (uint)(7U)));
        uint _s2_left_116 = ctx.R2;
        uint _s2_right_117 = (uint)(1U);
        uint _s2_result_118 = _s2_left_116 - _s2_right_117;
        ctx.N = (int)(_s2_result_118) < 0;
        ctx.Z = _s2_result_118 == 0;
        ctx.C = _s2_left_116 >= _s2_right_117;
        ctx.V = (int)((_s2_left_116 ^ _s2_right_117) & (_s2_left_116 ^ _s2_result_118)) < 0;
        if (!ctx.C || ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402266U, true);
            goto _block_47_of_7;
        }
        
        // Shared by the byte-1 and byte-2 paths. FUN_020CE1FC gets R0 = R4, R1 = 10, R2 = the
        // record byte read just before, and R3 = R6, which is 87 or 88.
        _block_26_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402016U, 3, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402048U, 2, true);
        Recomp.NoteBlock(ctx, 34402042U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34402042U);
        ctx.R0 = ctx.R4;
        ctx.R1 = (uint)(10U);
        uint _s2_left_119 = ctx.R6;
        uint _s2_right_120 = (uint)(0U);
        uint _s2_result_121 = _s2_left_119 + _s2_right_120;
        ctx.N = (int)(_s2_result_121) < 0;
        ctx.Z = _s2_result_121 == 0;
        ctx.C = _s2_result_121 < _s2_left_119;
        ctx.V = (int)((_s2_left_119 ^ _s2_result_121) & (_s2_right_120 ^ _s2_result_121)) < 0;
        ctx.R3 = _s2_result_121;
        Scheduler.Cycles += CPUTiming.JumpCycles(34398716U, true);
        ctx.R14 = 34402053U;
        Recomp.PushActiveCall(34402052U);
        Funcs.FUN_020CE1FC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402052U)) return;
        // Continues at _block_91_of_7, where R0 = R4 + R7 = R4 + 2372 for the closing
        // FUN_0206BAC8.
        _pr_34402052:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402048U, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(34402864U, true);
        goto _block_91_of_7;
        // R0 still holds the record byte. Any value but 2 exits, and 2 repeats the byte-1 sequence
        // with 88 in place of 87.
        _block_28_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402048U, 2, true);
        uint _s2_left_122 = ctx.R0;
        uint _s2_right_123 = (uint)(2U);
        uint _s2_result_124 = _s2_left_122 - _s2_right_123;
        ctx.N = (int)(_s2_result_124) < 0;
        ctx.Z = _s2_result_124 == 0;
        ctx.C = _s2_left_122 >= _s2_right_123;
        ctx.V = (int)((_s2_left_122 ^ _s2_right_123) & (_s2_left_122 ^ _s2_result_124)) < 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402266U, true);
            goto _block_47_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402048U, 9, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402420U);
        ctx.R7 = (uint)(2372U);
        ctx.R6 = (uint)(ctx.R6 + (uint)(66U));
        ctx.R1 = ctx.R6;
        ctx.R2 = Loads.Word(ctx.R13);
        uint _s2_left_125 = ctx.R4;
        uint _s2_right_126 = (uint)(ctx.R7);
        uint _s2_result_127 = _s2_left_125 + _s2_right_126;
        ctx.C = _s2_result_127 < _s2_left_125;
        ctx.V = (int)((_s2_left_125 ^ _s2_result_127) & (_s2_right_126 ^ _s2_result_127)) < 0;
        ctx.R0 = _s2_result_127;
        ctx.R3 = (uint)(88U);
        uint _ldx_128 = 88U;
        ctx.N = (int)(_ldx_128) < 0;
        ctx.Z = _ldx_128 == 0;
        ctx.R6 = (uint)(_ldx_128);
        Scheduler.Cycles += CPUTiming.JumpCycles(34398420U, true);
        ctx.R14 = 34402077U;
        Recomp.PushActiveCall(34402076U);
        Funcs.FUN_020CE0D4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402076U)) return;
        _pr_34402076:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402048U, 2, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402080U, 1, true);
        uint _s2_left_129 = ctx.R4;
        uint _s2_right_130 = (uint)(ctx.R7);
        uint _s2_result_131 = _s2_left_129 + _s2_right_130;
        ctx.N = (int)(_s2_result_131) < 0;
        ctx.Z = _s2_result_131 == 0;
        ctx.C = _s2_result_131 < _s2_left_129;
        ctx.V = (int)((_s2_left_129 ^ _s2_result_131) & (_s2_right_130 ^ _s2_result_131)) < 0;
        ctx.R0 = _s2_result_131;
        Scheduler.Cycles += CPUTiming.JumpCycles(33995464U, true);
        ctx.R14 = 34402083U;
        Recomp.PushActiveCall(34402082U);
        Funcs.FUN_0206BAC8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402082U)) return;
        _pr_34402082:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402080U, 9, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402412U);
        // Sets 1024 in the word at R4+3736, as on the byte-1 path.
        ctx.R1 = (uint)(3736U);
        ctx.R0 = (uint)(1U);
        ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
        ctx.R0 = (uint)((uint)(ctx.R0) << 10);
        ctx.R0 = (uint)(ctx.R0 | ctx.R2);
        Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
        ctx.R2 = (uint)(Memory.Read8(ctx.R5 + (uint)(7U)));
        uint _s2_left_132 = ctx.R2;
        uint _s2_right_133 = (uint)(1U);
        uint _s2_result_134 = _s2_left_132 - _s2_right_133;
        ctx.N = (int)(_s2_result_134) < 0;
        ctx.Z = _s2_result_134 == 0;
        ctx.C = _s2_left_132 >= _s2_right_133;
        ctx.V = (int)((_s2_left_132 ^ _s2_right_133) & (_s2_left_132 ^ _s2_result_134)) < 0;
        // Bytes at or below 1 exit; higher values rejoin _block_26_of_7.
        if (!ctx.C || ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402266U, true);
            goto _block_47_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402080U, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(34402042U, true);
        goto _block_26_of_7;
        // Case scanning for kind 7, with the same loop shape as the kind-4 case.
        _block_31_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402080U, 4, true);
        ctx.R1 = (uint)(0U);
        ctx.R0 = (uint)(0U);
        ctx.R7 = (uint)(6U);
        Scheduler.Cycles += CPUTiming.JumpCycles(34402136U, true);
        goto _block_34_of_7;
        _block_32_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402080U, 1, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402112U, 7, true);
        Recomp.NoteBlock(ctx, 34402110U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34402110U);
        ctx.R3 = ctx.R0;
        ctx.R3 = unchecked(ctx.R7 * ctx.R3);
        ctx.R2 = (uint)(ctx.R13 + (uint)(392U));
        ctx.R3 = ctx.R2 + ctx.R3;
        ctx.R2 = Loads.Halfword(ctx.R3 + (uint)(4U));
        ctx.R1 = (uint)(0U);
        // The +4 halfword must equal 7 and the +6 halfword must be nonzero for a hit.
        uint _s2_left_135 = ctx.R2;
        uint _s2_right_136 = (uint)(7U);
        uint _s2_result_137 = _s2_left_135 - _s2_right_136;
        ctx.Z = _s2_result_137 == 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402134U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34402112U, 3, true);
            ctx.R2 = Loads.Halfword(ctx.R3 + (uint)(6U));
            uint _cv_138 = ctx.R2;
            ctx.Z = _cv_138 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34402134U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34402112U, 1, true);
                ctx.R1 = (uint)(1U);
            }
        }
        
        _block_33_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402112U, 1, true);
        ctx.R0 = (uint)(ctx.R0 + (uint)(1U));
        
        _block_34_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402112U, 2, true);
        uint _s2_left_139 = ctx.R0;
        uint _s2_right_140 = (uint)(5U);
        uint _s2_result_141 = _s2_left_139 - _s2_right_140;
        ctx.N = (int)(_s2_result_141) < 0;
        ctx.V = (int)((_s2_left_139 ^ _s2_right_140) & (_s2_left_139 ^ _s2_result_141)) < 0;
        if (ctx.N == ctx.V)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402144U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34402112U, 2, true);
            uint _cv_142 = ctx.R1;
            ctx.Z = _cv_142 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34402110U, true);
                goto _block_32_of_7;
            }
        }
        
        _block_35_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402144U, 2, true);
        uint _s2_left_143 = ctx.R1;
        uint _s2_right_144 = (uint)(0U);
        uint _s2_result_145 = _s2_left_143 - _s2_right_144;
        ctx.N = (int)(_s2_result_145) < 0;
        ctx.Z = _s2_result_145 == 0;
        ctx.C = _s2_left_143 >= _s2_right_144;
        ctx.V = (int)((_s2_left_143 ^ _s2_right_144) & (_s2_left_143 ^ _s2_result_145)) < 0;
        // With no kind-7 hit, control exits through _block_47_of_7.
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402266U, true);
            goto _block_47_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402144U, 9, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402428U);
        // Hit path: R0 = R4 + 1972, R1 = incoming R3 + 54, R2 = [sp], and R3 = 86. R6 is also set
        // to 86 so it can be turned into the flag value after the calls.
        ctx.R7 = (uint)(1972U);
        ctx.R6 = (uint)(ctx.R6 + (uint)(54U));
        ctx.R1 = ctx.R6;
        ctx.R2 = Loads.Word(ctx.R13);
        uint _s2_left_146 = ctx.R4;
        uint _s2_right_147 = (uint)(ctx.R7);
        uint _s2_result_148 = _s2_left_146 + _s2_right_147;
        ctx.C = _s2_result_148 < _s2_left_146;
        ctx.V = (int)((_s2_left_146 ^ _s2_result_148) & (_s2_right_147 ^ _s2_result_148)) < 0;
        ctx.R0 = _s2_result_148;
        ctx.R3 = (uint)(86U);
        uint _ldx_149 = 86U;
        ctx.N = (int)(_ldx_149) < 0;
        ctx.Z = _ldx_149 == 0;
        ctx.R6 = (uint)(_ldx_149);
        Scheduler.Cycles += CPUTiming.JumpCycles(34398420U, true);
        ctx.R14 = 34402167U;
        Recomp.PushActiveCall(34402166U);
        Funcs.FUN_020CE0D4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402166U)) return;
        _pr_34402166:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402144U, 3, true);
        uint _s2_left_150 = ctx.R4;
        uint _s2_right_151 = (uint)(ctx.R7);
        uint _s2_result_152 = _s2_left_150 + _s2_right_151;
        ctx.N = (int)(_s2_result_152) < 0;
        ctx.Z = _s2_result_152 == 0;
        ctx.C = _s2_result_152 < _s2_left_150;
        ctx.V = (int)((_s2_left_150 ^ _s2_result_152) & (_s2_right_151 ^ _s2_result_152)) < 0;
        ctx.R0 = _s2_result_152;
        Scheduler.Cycles += CPUTiming.JumpCycles(33995464U, true);
        ctx.R14 = 34402173U;
        Recomp.PushActiveCall(34402172U);
        Funcs.FUN_0206BAC8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402172U)) return;
        _pr_34402172:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402144U, 2, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402176U, 6, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402412U);
        ctx.R0 = (uint)(3736U);
        // 86 + 170 = 256, so the OR below sets bit 8 (value 256) in the word at R4+3736.
        ctx.R6 = (uint)(ctx.R6 + (uint)(170U));
        ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
        ctx.R3 = (uint)(ctx.R13 + (uint)(240U));
        ctx.R1 = (uint)(ctx.R1 | ctx.R6);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402432U);
        // R6 is reused as the copy source only after its flag value has been ORed into R1, so the
        // store below still writes the flagged word.
        ctx.R6 = (uint)(34576244U);
        Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
        // Six pairs, 48 bytes, are copied from 34576244 to sp+240.
        ctx.R2 = (uint)(6U);
        
        _block_38_of_7:;
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34402176U, 4, true);
        Recomp.NoteBlock(ctx, 34402188U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34402188U);
        uint _addr_153 = ctx.R6;
        uint _addr_154 = _addr_153;
        ctx.R0 = Memory.Read32(_addr_154);
        ctx.R1 = Memory.Read32(_addr_154 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_154, 2, false);
        ctx.R6 = _addr_153 + (uint)(8U);
        uint _addr_155 = ctx.R3;
        uint _addr_156 = _addr_155;
        Memory.Write32(_addr_156, ctx.R0);
        Memory.Write32(_addr_156 + 4, ctx.R1);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_156, 2, true);
        ctx.R3 = _addr_155 + (uint)(8U);
        uint _s2_left_157 = ctx.R2;
        uint _s2_right_158 = (uint)(1U);
        uint _s2_result_159 = _s2_left_157 - _s2_right_158;
        ctx.Z = _s2_result_159 == 0;
        ctx.R2 = _s2_result_159;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402188U, true);
            goto _block_38_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402176U, 5, true);
        // Reads record+27 through R5, which this case has not repurposed. It indexes the table
        // directly, with no test for small values.
        ctx.R2 = (uint)(Memory.Read8(ctx.R5 + (uint)(7U)));
        uint _s3_left_160 = ctx.R4;
        uint _s3_right_161 = (uint)(0U);
        uint _s3_result_162 = _s3_left_160 + _s3_right_161;
        ctx.V = (int)((_s3_left_160 ^ _s3_result_162) & (_s3_right_161 ^ _s3_result_162)) < 0;
        ctx.R0 = _s3_result_162;
        ctx.R1 = (uint)(8U);
        // R3 = byte × 4, the offset into the copied table, so byte 5 gives R3 = 20. C takes bit 30
        // of the value, the last bit a left shift by 2 moves out.
        uint _lds_163 = (uint)((uint)(ctx.R2) << 2);
        ctx.C = (ctx.R2 & (uint)(1073741824)) != 0;
        ctx.R3 = _lds_163;
        ctx.R2 = (uint)(ctx.R13 + (uint)(240U));
        
        // Shared tail for the kind-7 case (table at sp+240) and _block_77_of_7 (table at sp+4).
        // The caller supplies the table base in R2 and the offset in R3, and FUN_020CE1FC runs
        // with R0 = R4, R1 = 8 and R3 = 86.
        _block_39_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402176U, 1, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402208U, 3, true);
        Recomp.NoteBlock(ctx, 34402206U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34402206U);
        ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
        uint _ldx_164 = 86U;
        ctx.N = (int)(_ldx_164) < 0;
        ctx.Z = _ldx_164 == 0;
        ctx.R3 = (uint)(_ldx_164);
        Scheduler.Cycles += CPUTiming.JumpCycles(34398716U, true);
        ctx.R14 = 34402215U;
        Recomp.PushActiveCall(34402214U);
        Funcs.FUN_020CE1FC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402214U)) return;
        _pr_34402214:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402208U, 1, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402428U);
        // Both callers of this tail used 1972, which is restored here as the closing offset.
        ctx.R0 = (uint)(1972U);
        
        // Joins the paths for the closing call: R0 = R4 + 2572, 2372 or 1972 depending on the
        // case, then _block_92_of_7 calls FUN_0206BAC8. For R4 = 35000000 and offset 2372, R0
        // becomes 35002372.
        _block_41_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402208U, 2, true);
        uint _s2_left_165 = ctx.R4;
        uint _s2_right_166 = (uint)(ctx.R0);
        uint _s2_result_167 = _s2_left_165 + _s2_right_166;
        ctx.N = (int)(_s2_result_167) < 0;
        ctx.Z = _s2_result_167 == 0;
        ctx.C = _s2_result_167 < _s2_left_165;
        ctx.V = (int)((_s2_left_165 ^ _s2_result_167) & (_s2_right_166 ^ _s2_result_167)) < 0;
        ctx.R0 = _s2_result_167;
        Scheduler.Cycles += CPUTiming.JumpCycles(34402866U, true);
        goto _block_92_of_7;
        
        // Case scanning for kind 6.
        _block_42_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402208U, 4, true);
        ctx.R1 = (uint)(0U);
        ctx.R0 = (uint)(0U);
        ctx.R7 = (uint)(6U);
        Scheduler.Cycles += CPUTiming.JumpCycles(34402254U, true);
        goto _block_45_of_7;
        _block_43_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402208U, 6, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402240U, 2, true);
        Recomp.NoteBlock(ctx, 34402228U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34402228U);
        ctx.R3 = ctx.R0;
        ctx.R3 = unchecked(ctx.R7 * ctx.R3);
        ctx.R2 = (uint)(ctx.R13 + (uint)(392U));
        ctx.R3 = ctx.R2 + ctx.R3;
        ctx.R2 = Loads.Halfword(ctx.R3 + (uint)(4U));
        ctx.R1 = (uint)(0U);
        uint _s2_left_168 = ctx.R2;
        uint _s2_right_169 = (uint)(6U);
        uint _s2_result_170 = _s2_left_168 - _s2_right_169;
        ctx.Z = _s2_result_170 == 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402252U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34402240U, 3, true);
            ctx.R2 = Loads.Halfword(ctx.R3 + (uint)(6U));
            uint _cv_171 = ctx.R2;
            ctx.Z = _cv_171 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34402252U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34402240U, 1, true);
                ctx.R1 = (uint)(1U);
            }
        }
        
        _block_44_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402240U, 1, true);
        ctx.R0 = (uint)(ctx.R0 + (uint)(1U));
        
        _block_45_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402240U, 2, true);
        uint _s2_left_172 = ctx.R0;
        uint _s2_right_173 = (uint)(5U);
        uint _s2_result_174 = _s2_left_172 - _s2_right_173;
        ctx.N = (int)(_s2_result_174) < 0;
        ctx.V = (int)((_s2_left_172 ^ _s2_right_173) & (_s2_left_172 ^ _s2_result_174)) < 0;
        if (ctx.N == ctx.V)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402262U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34402240U, 2, true);
            uint _cv_175 = ctx.R1;
            ctx.Z = _cv_175 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34402228U, true);
                goto _block_43_of_7;
            }
        }
        
        _block_46_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402240U, 2, true);
        uint _s2_left_176 = ctx.R1;
        uint _s2_right_177 = (uint)(0U);
        uint _s2_result_178 = _s2_left_176 - _s2_right_177;
        ctx.N = (int)(_s2_result_178) < 0;
        ctx.Z = _s2_result_178 == 0;
        ctx.C = _s2_left_176 >= _s2_right_177;
        ctx.V = (int)((_s2_left_176 ^ _s2_right_177) & (_s2_left_176 ^ _s2_result_178)) < 0;
        // A hit jumps over the exit to _block_48_of_7; a miss falls into it.
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402268U, true);
            goto _block_48_of_7;
        }
        
        // Shared exit for the kind-6 and kind-7 misses and for the record-byte tests after a
        // kind-3 miss. Like _block_18_of_7, it skips the closing FUN_0206BAC8.
        _block_47_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402240U, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(34402870U, true);
        goto _block_93_of_7;
        _block_48_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402240U, 2, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402272U, 6, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402408U);
        // Hit path: R0 = R4 + 2572, R1 = incoming R3 + 72, R2 = [sp], and R3 = 93.
        ctx.R7 = (uint)(2572U);
        ctx.R6 = (uint)(ctx.R6 + (uint)(72U));
        ctx.R2 = Loads.Word(ctx.R13);
        ctx.R0 = (uint)(ctx.R4 + ctx.R7);
        uint _s2_left_179 = ctx.R6;
        uint _s2_right_180 = (uint)(0U);
        uint _s2_result_181 = _s2_left_179 + _s2_right_180;
        ctx.C = _s2_result_181 < _s2_left_179;
        ctx.V = (int)((_s2_left_179 ^ _s2_result_181) & (_s2_right_180 ^ _s2_result_181)) < 0;
        ctx.R1 = _s2_result_181;
        uint _ldx_182 = 93U;
        ctx.N = (int)(_ldx_182) < 0;
        ctx.Z = _ldx_182 == 0;
        ctx.R3 = (uint)(_ldx_182);
        Scheduler.Cycles += CPUTiming.JumpCycles(34398420U, true);
        ctx.R14 = 34402285U;
        Recomp.PushActiveCall(34402284U);
        Funcs.FUN_020CE0D4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402284U)) return;
        _pr_34402284:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402272U, 3, true);
        uint _s2_left_183 = ctx.R4;
        uint _s2_right_184 = (uint)(ctx.R7);
        uint _s2_result_185 = _s2_left_183 + _s2_right_184;
        ctx.N = (int)(_s2_result_185) < 0;
        ctx.Z = _s2_result_185 == 0;
        ctx.C = _s2_result_185 < _s2_left_183;
        ctx.V = (int)((_s2_left_183 ^ _s2_result_185) & (_s2_right_184 ^ _s2_result_185)) < 0;
        ctx.R0 = _s2_result_185;
        Scheduler.Cycles += CPUTiming.JumpCycles(33995464U, true);
        ctx.R14 = 34402291U;
        Recomp.PushActiveCall(34402290U);
        Funcs.FUN_0206BAC8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402290U)) return;
        _pr_34402290:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402272U, 7, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402304U, 1, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402412U);
        // ORs 32 (bit 5) into the word at R4+3736. Between the load and the store, R6 is pointed
        // at the 34576348 table.
        ctx.R1 = (uint)(3736U);
        ctx.R0 = (uint)(32U);
        ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402436U);
        ctx.R6 = (uint)(34576348U);
        ctx.R0 = (uint)(ctx.R0 | ctx.R2);
        Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
        ctx.R3 = (uint)(ctx.R13 + (uint)(184U));
        // Seven pairs, 56 bytes, are copied to sp+184.
        ctx.R2 = (uint)(7U);
        
        _block_51_of_7:;
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34402304U, 4, true);
        Recomp.NoteBlock(ctx, 34402306U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34402306U);
        uint _addr_186 = ctx.R6;
        uint _addr_187 = _addr_186;
        ctx.R0 = Memory.Read32(_addr_187);
        ctx.R1 = Memory.Read32(_addr_187 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_187, 2, false);
        ctx.R6 = _addr_186 + (uint)(8U);
        uint _addr_188 = ctx.R3;
        uint _addr_189 = _addr_188;
        Memory.Write32(_addr_189, ctx.R0);
        Memory.Write32(_addr_189 + 4, ctx.R1);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_189, 2, true);
        ctx.R3 = _addr_188 + (uint)(8U);
        uint _s2_left_190 = ctx.R2;
        uint _s2_right_191 = (uint)(1U);
        uint _s2_result_192 = _s2_left_190 - _s2_right_191;
        ctx.Z = _s2_result_192 == 0;
        ctx.R2 = _s2_result_192;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402306U, true);
            goto _block_51_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402304U, 8, true);
        // Indexes the sp+184 table with record+27 without a lower-bound test, sets R1 = 11 and R3
        // = 93, and hands off to _block_9_of_7.
        ctx.R2 = (uint)(Memory.Read8(ctx.R5 + (uint)(7U)));
        uint _s3_left_193 = ctx.R4;
        uint _s3_right_194 = (uint)(0U);
        uint _s3_result_195 = _s3_left_193 + _s3_right_194;
        ctx.V = (int)((_s3_left_193 ^ _s3_result_195) & (_s3_right_194 ^ _s3_result_195)) < 0;
        ctx.R0 = _s3_result_195;
        ctx.R1 = (uint)(11U);
        uint _lds_196 = (uint)((uint)(ctx.R2) << 2);
        ctx.C = (ctx.R2 & (uint)(1073741824)) != 0;
        ctx.R3 = _lds_196;
        ctx.R2 = (uint)(ctx.R13 + (uint)(184U));
        ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
        uint _ldx_197 = 93U;
        ctx.N = (int)(_ldx_197) < 0;
        ctx.Z = _ldx_197 == 0;
        ctx.R3 = (uint)(_ldx_197);
        Scheduler.Cycles += CPUTiming.JumpCycles(34401864U, true);
        goto _block_9_of_7;
        // Kind-9 case. Here R0 is the found flag and R1 the index, the reverse of the other scans,
        // and the stride 6 is loaded inside the loop.
        _block_52_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402304U, 3, true);
        ctx.R0 = (uint)(0U);
        ctx.R1 = (uint)(0U);
        Scheduler.Cycles += CPUTiming.JumpCycles(34402378U, true);
        goto _block_56_of_7;
        _block_53_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402336U, 10, true);
        Recomp.NoteBlock(ctx, 34402336U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34402336U);
        // Entry = sp+392 + 6 × R1. R7 marks a kind-9 entry with a nonzero +6 halfword, and R0 is
        // cleared on each pass.
        ctx.R2 = (uint)(6U);
        ctx.R3 = ctx.R1;
        ctx.R2 = unchecked(ctx.R2 * ctx.R3);
        ctx.R3 = ctx.R2;
        ctx.R2 = (uint)(ctx.R13 + (uint)(392U));
        ctx.R2 = ctx.R2 + ctx.R3;
        ctx.R3 = Loads.Halfword(ctx.R2 + (uint)(4U));
        ctx.R0 = (uint)(0U);
        ctx.R7 = (uint)(0U);
        uint _s2_left_198 = ctx.R3;
        uint _s2_right_199 = (uint)(9U);
        uint _s2_result_200 = _s2_left_198 - _s2_right_199;
        ctx.Z = _s2_result_200 == 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402364U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34402336U, 3, true);
            ctx.R3 = Loads.Halfword(ctx.R2 + (uint)(6U));
            uint _cv_201 = ctx.R3;
            ctx.Z = _cv_201 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34402364U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34402336U, 1, true);
                ctx.R7 = (uint)(1U);
            }
        }
        
        _block_54_of_7:;
        // A marked entry counts as a hit only if its +6 halfword is below 3, so 1 or 2 sets R0 and
        // 3 or more does not. For 2, the test 2 >= 3 is false, so R0 becomes 1.
        Scheduler.Cycles += CPUTiming.FetchCycles(34402336U, 2, true);
        uint _cv_202 = ctx.R7;
        ctx.Z = _cv_202 == 0;
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402376U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34402368U, 3, true);
            ctx.R2 = Loads.Halfword(ctx.R2 + (uint)(6U));
            uint _cv_203 = ctx.R2;
            uint _ctest_204 = (uint)(3U);
            ctx.C = _cv_203 >= _ctest_204;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34402376U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34402368U, 1, true);
                ctx.R0 = (uint)(1U);
            }
        }
        
        _block_55_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402368U, 1, true);
        ctx.R1 = (uint)(ctx.R1 + (uint)(1U));
        
        _block_56_of_7:;
        // Loop test on R1, using the signed greater-or-equal check against 5; it continues only
        // while R0 is 0.
        Scheduler.Cycles += CPUTiming.FetchCycles(34402368U, 2, true);
        uint _s2_left_205 = ctx.R1;
        uint _s2_right_206 = (uint)(5U);
        uint _s2_result_207 = _s2_left_205 - _s2_right_206;
        ctx.N = (int)(_s2_result_207) < 0;
        ctx.V = (int)((_s2_left_205 ^ _s2_right_206) & (_s2_left_205 ^ _s2_result_207)) < 0;
        if (ctx.N == ctx.V)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402386U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34402368U, 2, true);
            uint _cv_208 = ctx.R0;
            ctx.Z = _cv_208 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34402336U, true);
                goto _block_53_of_7;
            }
        }
        
        _block_57_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402368U, 4, true);
        // After the first scan, the halfword at sp+392 (offset 0 of the first entry) decides.
        // Nonzero skips straight to _block_63_of_7 with R0 from the first scan, and zero runs a
        // second scan with R7 as the index.
        ctx.R1 = (uint)(ctx.R13 + (uint)(392U));
        ctx.R1 = Loads.Halfword(ctx.R1);
        uint _cv_209 = ctx.R1;
        ctx.Z = _cv_209 == 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402498U, true);
            goto _block_63_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402368U, 2, true);
        ctx.R7 = (uint)(0U);
        Scheduler.Cycles += CPUTiming.JumpCycles(34402490U, true);
        goto _block_62_of_7;
        // Second scan: an entry qualifies with kind 9, a +6 halfword equal to 4 and a nonzero
        // halfword at +8. Each failure steps to the next index with R0 unchanged.
        _block_58_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402432U, 8, true);
        Recomp.NoteBlock(ctx, 34402440U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34402440U);
        ctx.R1 = (uint)(6U);
        ctx.R2 = ctx.R7;
        ctx.R1 = unchecked(ctx.R1 * ctx.R2);
        ctx.R2 = ctx.R1;
        ctx.R1 = (uint)(ctx.R13 + (uint)(392U));
        ctx.R1 = ctx.R1 + ctx.R2;
        ctx.R2 = Loads.Halfword(ctx.R1 + (uint)(4U));
        uint _s2_left_210 = ctx.R2;
        uint _s2_right_211 = (uint)(9U);
        uint _s2_result_212 = _s2_left_210 - _s2_right_211;
        ctx.Z = _s2_result_212 == 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402488U, true);
            goto _block_61_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402432U, 3, true);
        ctx.R2 = Loads.Halfword(ctx.R1 + (uint)(6U));
        uint _s2_left_213 = ctx.R2;
        uint _s2_right_214 = (uint)(4U);
        uint _s2_result_215 = _s2_left_213 - _s2_right_214;
        ctx.Z = _s2_result_215 == 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402488U, true);
            goto _block_61_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402432U, 1, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402464U, 2, true);
        // The +8 halfword is passed as R1 to FUN_0205B094, which gets sp+164 as R0.
        ctx.R1 = Loads.Halfword(ctx.R1 + (uint)(8U));
        uint _s2_left_216 = ctx.R1;
        uint _s2_right_217 = (uint)(0U);
        uint _s2_result_218 = _s2_left_216 - _s2_right_217;
        ctx.N = (int)(_s2_result_218) < 0;
        ctx.Z = _s2_result_218 == 0;
        ctx.C = _s2_left_216 >= _s2_right_217;
        ctx.V = (int)((_s2_left_216 ^ _s2_right_217) & (_s2_left_216 ^ _s2_result_218)) < 0;
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402488U, true);
            goto _block_61_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402464U, 3, true);
        ctx.R0 = (uint)(ctx.R13 + (uint)(164U));
        Scheduler.Cycles += CPUTiming.JumpCycles(33927316U, true);
        ctx.R14 = 34402475U;
        Recomp.PushActiveCall(34402474U);
        Funcs.FUN_0205B094(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402474U)) return;
        _pr_34402474:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402464U, 4, true);
        // If the byte at sp+178 (sp+164 + 14) is below 4, this entry is a hit with R0 = 1. At 4
        // and above, R0 is cleared in _block_60_of_7 and the scan goes on.
        ctx.R0 = (uint)(ctx.R13 + (uint)(164U));
        ctx.R0 = (uint)(Memory.Read8(ctx.R0 + (uint)(14U)));
        uint _cv_219 = ctx.R0;
        uint _ctest_220 = (uint)(4U);
        ctx.C = _cv_219 >= _ctest_220;
        if (ctx.C)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402486U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34402464U, 2, true);
            ctx.R0 = (uint)(1U);
            Scheduler.Cycles += CPUTiming.JumpCycles(34402488U, true);
            goto _block_61_of_7;
        }
        
        _block_60_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402464U, 1, true);
        ctx.R0 = (uint)(0U);
        
        // R7 is incremented on every path; the test then stops after 5 entries or at the first
        // hit.
        _block_61_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402464U, 1, true);
        ctx.R7 = (uint)(ctx.R7 + (uint)(1U));
        
        _block_62_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402464U, 2, true);
        uint _s2_left_222 = ctx.R7;
        uint _s2_right_223 = (uint)(5U);
        uint _s2_result_224 = _s2_left_222 - _s2_right_223;
        ctx.N = (int)(_s2_result_224) < 0;
        ctx.V = (int)((_s2_left_222 ^ _s2_right_223) & (_s2_left_222 ^ _s2_result_224)) < 0;
        if (ctx.N == ctx.V)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402498U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34402464U, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34402496U, 1, true);
            uint _cv_225 = ctx.R0;
            ctx.Z = _cv_225 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34402440U, true);
                goto _block_58_of_7;
            }
        }
        
        // R0 is the result of whichever scan ran last; 0 exits through _block_66_of_7.
        _block_63_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402496U, 2, true);
        uint _s2_left_226 = ctx.R0;
        uint _s2_right_227 = (uint)(0U);
        uint _s2_result_228 = _s2_left_226 - _s2_right_227;
        ctx.N = (int)(_s2_result_228) < 0;
        ctx.Z = _s2_result_228 == 0;
        ctx.C = _s2_left_226 >= _s2_right_227;
        ctx.V = (int)((_s2_left_226 ^ _s2_right_227) & (_s2_left_226 ^ _s2_result_228)) < 0;
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402542U, true);
            goto _block_66_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402496U, 8, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402876U);
        // Hit path: R0 = R4 + 2372, R1 = incoming R3 + 66, R2 = [sp], and R3 = 94.
        ctx.R7 = (uint)(2372U);
        ctx.R6 = (uint)(ctx.R6 + (uint)(66U));
        ctx.R2 = Loads.Word(ctx.R13);
        ctx.R0 = (uint)(ctx.R4 + ctx.R7);
        uint _s2_left_229 = ctx.R6;
        uint _s2_right_230 = (uint)(0U);
        uint _s2_result_231 = _s2_left_229 + _s2_right_230;
        ctx.C = _s2_result_231 < _s2_left_229;
        ctx.V = (int)((_s2_left_229 ^ _s2_result_231) & (_s2_right_230 ^ _s2_result_231)) < 0;
        ctx.R1 = _s2_result_231;
        uint _ldx_232 = 94U;
        ctx.N = (int)(_ldx_232) < 0;
        ctx.Z = _ldx_232 == 0;
        ctx.R3 = (uint)(_ldx_232);
        Scheduler.Cycles += CPUTiming.JumpCycles(34398420U, true);
        ctx.R14 = 34402519U;
        Recomp.PushActiveCall(34402518U);
        Funcs.FUN_020CE0D4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402518U)) return;
        _pr_34402518:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402496U, 3, true);
        uint _s2_left_233 = ctx.R4;
        uint _s2_right_234 = (uint)(ctx.R7);
        uint _s2_result_235 = _s2_left_233 + _s2_right_234;
        ctx.N = (int)(_s2_result_235) < 0;
        ctx.Z = _s2_result_235 == 0;
        ctx.C = _s2_result_235 < _s2_left_233;
        ctx.V = (int)((_s2_left_233 ^ _s2_result_235) & (_s2_right_234 ^ _s2_result_235)) < 0;
        ctx.R0 = _s2_result_235;
        Scheduler.Cycles += CPUTiming.JumpCycles(33995464U, true);
        ctx.R14 = 34402525U;
        Recomp.PushActiveCall(34402524U);
        Funcs.FUN_0206BAC8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402524U)) return;
        _pr_34402524:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402496U, 2, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402528U, 7, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402880U);
        // Sets 1024 in the word at R4+3736.
        ctx.R1 = (uint)(3736U);
        ctx.R0 = (uint)(1U);
        ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
        ctx.R0 = (uint)((uint)(ctx.R0) << 10);
        ctx.R0 = (uint)(ctx.R0 | ctx.R2);
        Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
        // record+27 must be 2 or more to continue; otherwise _block_66_of_7 exits.
        ctx.R6 = (uint)(Memory.Read8(ctx.R5 + (uint)(7U)));
        uint _s2_left_236 = ctx.R6;
        uint _s2_right_237 = (uint)(1U);
        uint _s2_result_238 = _s2_left_236 - _s2_right_237;
        ctx.N = (int)(_s2_result_238) < 0;
        ctx.Z = _s2_result_238 == 0;
        ctx.C = _s2_left_236 >= _s2_right_237;
        ctx.V = (int)((_s2_left_236 ^ _s2_right_237) & (_s2_left_236 ^ _s2_result_238)) < 0;
        if (ctx.C && !ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402544U, true);
            goto _block_67_of_7;
        }
        
        _block_66_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402528U, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(34402870U, true);
        goto _block_93_of_7;
        _block_67_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402528U, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402884U);
        // Seven pairs, 56 bytes, are copied from 34576404 to sp+108. R5 is reused as the source
        // only after its last byte read.
        ctx.R5 = (uint)(34576404U);
        ctx.R3 = (uint)(ctx.R13 + (uint)(108U));
        ctx.R2 = (uint)(7U);
        
        _block_68_of_7:;
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34402528U, 4, true);
        Recomp.NoteBlock(ctx, 34402550U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34402550U);
        uint _addr_239 = ctx.R5;
        uint _addr_240 = _addr_239;
        ctx.R0 = Memory.Read32(_addr_240);
        ctx.R1 = Memory.Read32(_addr_240 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_240, 2, false);
        ctx.R5 = _addr_239 + (uint)(8U);
        uint _addr_241 = ctx.R3;
        uint _addr_242 = _addr_241;
        Memory.Write32(_addr_242, ctx.R0);
        Memory.Write32(_addr_242 + 4, ctx.R1);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_242, 2, true);
        ctx.R3 = _addr_241 + (uint)(8U);
        uint _s2_left_243 = ctx.R2;
        uint _s2_right_244 = (uint)(1U);
        uint _s2_result_245 = _s2_left_243 - _s2_right_244;
        ctx.Z = _s2_result_245 == 0;
        ctx.R2 = _s2_result_245;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402550U, true);
            goto _block_68_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402528U, 1, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402560U, 6, true);
        // R2 = word at sp+108 + byte × 4, then R0 = R4, R1 = 10 and R3 = 94 are set before reusing
        // _block_21_of_7.
        ctx.R3 = (uint)(ctx.R6 << 2);
        ctx.R2 = (uint)(ctx.R13 + (uint)(108U));
        ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
        uint _s3_left_246 = ctx.R4;
        uint _s3_right_247 = (uint)(0U);
        uint _s3_result_248 = _s3_left_246 + _s3_right_247;
        ctx.C = _s3_result_248 < _s3_left_246;
        ctx.V = (int)((_s3_left_246 ^ _s3_result_248) & (_s3_right_247 ^ _s3_result_248)) < 0;
        ctx.R0 = _s3_result_248;
        ctx.R1 = (uint)(10U);
        uint _ldx_249 = 94U;
        ctx.N = (int)(_ldx_249) < 0;
        ctx.Z = _ldx_249 == 0;
        ctx.R3 = (uint)(_ldx_249);
        Scheduler.Cycles += CPUTiming.JumpCycles(34401986U, true);
        goto _block_21_of_7;
        // Case scanning for kind 5.
        _block_69_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402560U, 4, true);
        ctx.R1 = (uint)(0U);
        ctx.R0 = (uint)(0U);
        ctx.R7 = (uint)(6U);
        Scheduler.Cycles += CPUTiming.JumpCycles(34402606U, true);
        goto _block_72_of_7;
        _block_70_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402560U, 6, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402592U, 2, true);
        Recomp.NoteBlock(ctx, 34402580U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34402580U);
        ctx.R3 = ctx.R0;
        ctx.R3 = unchecked(ctx.R7 * ctx.R3);
        ctx.R2 = (uint)(ctx.R13 + (uint)(392U));
        ctx.R3 = ctx.R2 + ctx.R3;
        ctx.R2 = Loads.Halfword(ctx.R3 + (uint)(4U));
        ctx.R1 = (uint)(0U);
        uint _s2_left_250 = ctx.R2;
        uint _s2_right_251 = (uint)(5U);
        uint _s2_result_252 = _s2_left_250 - _s2_right_251;
        ctx.Z = _s2_result_252 == 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402604U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34402592U, 3, true);
            // This scan needs the +6 halfword to equal exactly 1, not just be nonzero, so a value
            // of 2 is a miss.
            ctx.R2 = Loads.Halfword(ctx.R3 + (uint)(6U));
            uint _s2_left_253 = ctx.R2;
            uint _s2_right_254 = (uint)(1U);
            uint _s2_result_255 = _s2_left_253 - _s2_right_254;
            ctx.Z = _s2_result_255 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34402604U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34402592U, 1, true);
                ctx.R1 = (uint)(1U);
            }
        }
        
        _block_71_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402592U, 1, true);
        ctx.R0 = (uint)(ctx.R0 + (uint)(1U));
        
        _block_72_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402592U, 2, true);
        uint _s2_left_256 = ctx.R0;
        uint _s2_right_257 = (uint)(5U);
        uint _s2_result_258 = _s2_left_256 - _s2_right_257;
        ctx.N = (int)(_s2_result_258) < 0;
        ctx.V = (int)((_s2_left_256 ^ _s2_right_257) & (_s2_left_256 ^ _s2_result_258)) < 0;
        if (ctx.N == ctx.V)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402614U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34402592U, 2, true);
            uint _cv_259 = ctx.R1;
            ctx.Z = _cv_259 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34402580U, true);
                goto _block_70_of_7;
            }
        }
        
        _block_73_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402592U, 2, true);
        uint _s2_left_260 = ctx.R1;
        uint _s2_right_261 = (uint)(0U);
        uint _s2_result_262 = _s2_left_260 - _s2_right_261;
        ctx.N = (int)(_s2_result_262) < 0;
        ctx.Z = _s2_result_262 == 0;
        ctx.C = _s2_left_260 >= _s2_right_261;
        ctx.V = (int)((_s2_left_260 ^ _s2_right_261) & (_s2_left_260 ^ _s2_result_262)) < 0;
        // A kind-5 miss exits directly.
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402870U, true);
            goto _block_93_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402592U, 3, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402624U, 5, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402888U);
        // Hit path: R0 = R4 + 2572, R1 = incoming R3 + 72, R2 = [sp], and R3 = 95.
        ctx.R7 = (uint)(2572U);
        ctx.R6 = (uint)(ctx.R6 + (uint)(72U));
        ctx.R2 = Loads.Word(ctx.R13);
        ctx.R0 = (uint)(ctx.R4 + ctx.R7);
        uint _s2_left_263 = ctx.R6;
        uint _s2_right_264 = (uint)(0U);
        uint _s2_result_265 = _s2_left_263 + _s2_right_264;
        ctx.C = _s2_result_265 < _s2_left_263;
        ctx.V = (int)((_s2_left_263 ^ _s2_result_265) & (_s2_right_264 ^ _s2_result_265)) < 0;
        ctx.R1 = _s2_result_265;
        uint _ldx_266 = 95U;
        ctx.N = (int)(_ldx_266) < 0;
        ctx.Z = _ldx_266 == 0;
        ctx.R3 = (uint)(_ldx_266);
        Scheduler.Cycles += CPUTiming.JumpCycles(34398420U, true);
        ctx.R14 = 34402635U;
        Recomp.PushActiveCall(34402634U);
        Funcs.FUN_020CE0D4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402634U)) return;
        _pr_34402634:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402624U, 3, true);
        uint _s2_left_267 = ctx.R4;
        uint _s2_right_268 = (uint)(ctx.R7);
        uint _s2_result_269 = _s2_left_267 + _s2_right_268;
        ctx.N = (int)(_s2_result_269) < 0;
        ctx.Z = _s2_result_269 == 0;
        ctx.C = _s2_result_269 < _s2_left_267;
        ctx.V = (int)((_s2_left_267 ^ _s2_result_269) & (_s2_right_268 ^ _s2_result_269)) < 0;
        ctx.R0 = _s2_result_269;
        Scheduler.Cycles += CPUTiming.JumpCycles(33995464U, true);
        ctx.R14 = 34402641U;
        Recomp.PushActiveCall(34402640U);
        Funcs.FUN_0206BAC8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402640U)) return;
        _pr_34402640:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402624U, 8, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402656U, 1, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402880U);
        // Sets 2048 in the word at R4+3736, as the kind-4 case does.
        ctx.R1 = (uint)(3736U);
        ctx.R0 = (uint)(2U);
        ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
        ctx.R0 = (uint)((uint)(ctx.R0) << 10);
        ctx.R0 = (uint)(ctx.R0 | ctx.R2);
        Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
        ctx.R6 = (uint)(Memory.Read8(ctx.R5 + (uint)(7U)));
        uint _s2_left_270 = ctx.R6;
        uint _s2_right_271 = (uint)(1U);
        uint _s2_result_272 = _s2_left_270 - _s2_right_271;
        ctx.N = (int)(_s2_result_272) < 0;
        ctx.Z = _s2_result_272 == 0;
        ctx.C = _s2_left_270 >= _s2_right_271;
        ctx.V = (int)((_s2_left_270 ^ _s2_right_271) & (_s2_left_270 ^ _s2_result_272)) < 0;
        // Exits unless record+27 is 2 or more.
        if (!ctx.C || ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402870U, true);
            goto _block_93_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402656U, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402892U);
        // Seven pairs, 56 bytes, are copied from 34576460 to sp+52.
        ctx.R5 = (uint)(34576460U);
        ctx.R3 = (uint)(ctx.R13 + (uint)(52U));
        ctx.R2 = (uint)(7U);
        
        _block_76_of_7:;
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34402656U, 4, true);
        Recomp.NoteBlock(ctx, 34402664U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34402664U);
        uint _addr_273 = ctx.R5;
        uint _addr_274 = _addr_273;
        ctx.R0 = Memory.Read32(_addr_274);
        ctx.R1 = Memory.Read32(_addr_274 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_274, 2, false);
        ctx.R5 = _addr_273 + (uint)(8U);
        uint _addr_275 = ctx.R3;
        uint _addr_276 = _addr_275;
        Memory.Write32(_addr_276, ctx.R0);
        Memory.Write32(_addr_276 + 4, ctx.R1);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_276, 2, true);
        ctx.R3 = _addr_275 + (uint)(8U);
        uint _s2_left_277 = ctx.R2;
        uint _s2_right_278 = (uint)(1U);
        uint _s2_result_279 = _s2_left_277 - _s2_right_278;
        ctx.Z = _s2_result_279 == 0;
        ctx.R2 = _s2_result_279;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402664U, true);
            goto _block_76_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402656U, 7, true);
        // R2 = word at sp+52 + byte × 4. With R1 = 11 and R3 = 95 it reuses _block_9_of_7, which
        // closes with R4 + 2572.
        ctx.R3 = (uint)(ctx.R6 << 2);
        ctx.R2 = (uint)(ctx.R13 + (uint)(52U));
        ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
        uint _s3_left_280 = ctx.R4;
        uint _s3_right_281 = (uint)(0U);
        uint _s3_result_282 = _s3_left_280 + _s3_right_281;
        ctx.C = _s3_result_282 < _s3_left_280;
        ctx.V = (int)((_s3_left_280 ^ _s3_result_282) & (_s3_right_281 ^ _s3_result_282)) < 0;
        ctx.R0 = _s3_result_282;
        ctx.R1 = (uint)(11U);
        uint _ldx_283 = 95U;
        ctx.N = (int)(_ldx_283) < 0;
        ctx.Z = _ldx_283 == 0;
        ctx.R3 = (uint)(_ldx_283);
        Scheduler.Cycles += CPUTiming.JumpCycles(34401864U, true);
        goto _block_9_of_7;
        // Second case scanning for kind 6. The scan matches the one at _block_42_of_7, but the hit
        // path differs.
        _block_77_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402656U, 1, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402688U, 3, true);
        ctx.R1 = (uint)(0U);
        ctx.R0 = (uint)(0U);
        ctx.R7 = (uint)(6U);
        Scheduler.Cycles += CPUTiming.JumpCycles(34402720U, true);
        goto _block_80_of_7;
        _block_78_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402688U, 8, true);
        Recomp.NoteBlock(ctx, 34402694U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34402694U);
        ctx.R3 = ctx.R0;
        ctx.R3 = unchecked(ctx.R7 * ctx.R3);
        ctx.R2 = (uint)(ctx.R13 + (uint)(392U));
        ctx.R3 = ctx.R2 + ctx.R3;
        ctx.R2 = Loads.Halfword(ctx.R3 + (uint)(4U));
        ctx.R1 = (uint)(0U);
        uint _s2_left_284 = ctx.R2;
        uint _s2_right_285 = (uint)(6U);
        uint _s2_result_286 = _s2_left_284 - _s2_right_285;
        ctx.Z = _s2_result_286 == 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402718U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34402688U, 3, true);
            ctx.R2 = Loads.Halfword(ctx.R3 + (uint)(6U));
            uint _cv_287 = ctx.R2;
            ctx.Z = _cv_287 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34402718U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34402688U, 1, true);
                ctx.R1 = (uint)(1U);
            }
        }
        
        _block_79_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402688U, 1, true);
        ctx.R0 = (uint)(ctx.R0 + (uint)(1U));
        
        _block_80_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402720U, 2, true);
        uint _s2_left_288 = ctx.R0;
        uint _s2_right_289 = (uint)(5U);
        uint _s2_result_290 = _s2_left_288 - _s2_right_289;
        ctx.N = (int)(_s2_result_290) < 0;
        ctx.V = (int)((_s2_left_288 ^ _s2_right_289) & (_s2_left_288 ^ _s2_result_290)) < 0;
        if (ctx.N == ctx.V)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402728U, true);
        }
        else
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(34402720U, 2, true);
            uint _cv_291 = ctx.R1;
            ctx.Z = _cv_291 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34402694U, true);
                goto _block_78_of_7;
            }
        }
        
        _block_81_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402720U, 2, true);
        uint _s2_left_292 = ctx.R1;
        uint _s2_right_293 = (uint)(0U);
        uint _s2_result_294 = _s2_left_292 - _s2_right_293;
        ctx.N = (int)(_s2_result_294) < 0;
        ctx.Z = _s2_result_294 == 0;
        ctx.C = _s2_left_292 >= _s2_right_293;
        ctx.V = (int)((_s2_left_292 ^ _s2_right_293) & (_s2_left_292 ^ _s2_result_294)) < 0;
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402870U, true);
            goto _block_93_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402720U, 9, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402896U);
        // Hit path: R0 = R4 + 1972, R1 = incoming R3 + 54, R2 = [sp], R3 = 86, and R6 = 86.
        ctx.R7 = (uint)(1972U);
        ctx.R6 = (uint)(ctx.R6 + (uint)(54U));
        ctx.R1 = ctx.R6;
        ctx.R2 = Loads.Word(ctx.R13);
        uint _s2_left_295 = ctx.R4;
        uint _s2_right_296 = (uint)(ctx.R7);
        uint _s2_result_297 = _s2_left_295 + _s2_right_296;
        ctx.C = _s2_result_297 < _s2_left_295;
        ctx.V = (int)((_s2_left_295 ^ _s2_result_297) & (_s2_right_296 ^ _s2_result_297)) < 0;
        ctx.R0 = _s2_result_297;
        ctx.R3 = (uint)(86U);
        uint _ldx_298 = 86U;
        ctx.N = (int)(_ldx_298) < 0;
        ctx.Z = _ldx_298 == 0;
        ctx.R6 = (uint)(_ldx_298);
        Scheduler.Cycles += CPUTiming.JumpCycles(34398420U, true);
        ctx.R14 = 34402751U;
        Recomp.PushActiveCall(34402750U);
        Funcs.FUN_020CE0D4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402750U)) return;
        _pr_34402750:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402720U, 1, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402752U, 2, true);
        uint _s2_left_299 = ctx.R4;
        uint _s2_right_300 = (uint)(ctx.R7);
        uint _s2_result_301 = _s2_left_299 + _s2_right_300;
        ctx.N = (int)(_s2_result_301) < 0;
        ctx.Z = _s2_result_301 == 0;
        ctx.C = _s2_result_301 < _s2_left_299;
        ctx.V = (int)((_s2_left_299 ^ _s2_result_301) & (_s2_right_300 ^ _s2_result_301)) < 0;
        ctx.R0 = _s2_result_301;
        Scheduler.Cycles += CPUTiming.JumpCycles(33995464U, true);
        ctx.R14 = 34402757U;
        Recomp.PushActiveCall(34402756U);
        Funcs.FUN_0206BAC8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402756U)) return;
        _pr_34402756:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402752U, 8, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402880U);
        ctx.R0 = (uint)(3736U);
        // 86 + 170 = 256 is ORed into the word at R4+3736.
        ctx.R6 = (uint)(ctx.R6 + (uint)(170U));
        ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
        ctx.R1 = (uint)(ctx.R1 | ctx.R6);
        Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
        // Here only a record byte of 0 exits, and 1 and above continue, unlike the lower-or-same
        // tests elsewhere.
        ctx.R6 = (uint)(Memory.Read8(ctx.R5 + (uint)(7U)));
        uint _s2_left_302 = ctx.R6;
        uint _s2_right_303 = (uint)(0U);
        uint _s2_result_304 = _s2_left_302 - _s2_right_303;
        ctx.N = (int)(_s2_result_304) < 0;
        ctx.Z = _s2_result_304 == 0;
        ctx.C = _s2_left_302 >= _s2_right_303;
        ctx.V = (int)((_s2_left_302 ^ _s2_right_303) & (_s2_left_302 ^ _s2_result_304)) < 0;
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402870U, true);
            goto _block_93_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402752U, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(34402900U);
        // Six pairs, 48 bytes, are copied from 34576148 to sp+4.
        ctx.R5 = (uint)(34576148U);
        ctx.R3 = (uint)(ctx.R13 + (uint)(4U));
        ctx.R2 = (uint)(6U);
        
        _block_84_of_7:;
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34402752U, 3, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402784U, 1, true);
        Recomp.NoteBlock(ctx, 34402778U);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34402778U);
        uint _addr_305 = ctx.R5;
        uint _addr_306 = _addr_305;
        ctx.R0 = Memory.Read32(_addr_306);
        ctx.R1 = Memory.Read32(_addr_306 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_306, 2, false);
        ctx.R5 = _addr_305 + (uint)(8U);
        uint _addr_307 = ctx.R3;
        uint _addr_308 = _addr_307;
        Memory.Write32(_addr_308, ctx.R0);
        Memory.Write32(_addr_308 + 4, ctx.R1);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_308, 2, true);
        ctx.R3 = _addr_307 + (uint)(8U);
        uint _s2_left_309 = ctx.R2;
        uint _s2_right_310 = (uint)(1U);
        uint _s2_result_311 = _s2_left_309 - _s2_right_310;
        ctx.Z = _s2_result_311 == 0;
        ctx.R2 = _s2_result_311;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402778U, true);
            goto _block_84_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402784U, 5, true);
        uint _s3_left_312 = ctx.R4;
        uint _s3_right_313 = (uint)(0U);
        uint _s3_result_314 = _s3_left_312 + _s3_right_313;
        ctx.V = (int)((_s3_left_312 ^ _s3_result_314) & (_s3_right_313 ^ _s3_result_314)) < 0;
        ctx.R0 = _s3_result_314;
        // Sets R1 = 8, R3 = byte × 4 and R2 = sp+4, the inputs _block_39_of_7 expects.
        ctx.R1 = (uint)(8U);
        uint _lds_315 = (uint)((uint)(ctx.R6) << 2);
        ctx.C = (ctx.R6 & (uint)(1073741824)) != 0;
        ctx.R3 = _lds_315;
        ctx.R2 = (uint)(ctx.R13 + (uint)(4U));
        Scheduler.Cycles += CPUTiming.JumpCycles(34402206U, true);
        goto _block_39_of_7;
        // This case does not scan the work area. A record+27 value of 3 takes the short path, and
        // anything else goes to _block_87_of_7.
        _block_85_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402784U, 3, true);
        ctx.R0 = (uint)(Memory.Read8(ctx.R5 + (uint)(7U)));
        uint _s2_left_316 = ctx.R0;
        uint _s2_right_317 = (uint)(3U);
        uint _s2_result_318 = _s2_left_316 - _s2_right_317;
        ctx.Z = _s2_result_318 == 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(34402822U, true);
            goto _block_87_of_7;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34402784U, 7, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402816U, 2, true);
        // R0 = R4 + R7 + 174, with R7 still 598 from the prologue, so the offset is 772. The case
        // relies on R7 still holding 598 at this point.
        ctx.R0 = ctx.R7;
        ctx.R0 = (uint)(ctx.R0 + (uint)(174U));
        // R1 = incoming R3 + 18, R2 = [sp], and R3 = 90 for FUN_020CE0D4.
        ctx.R6 = (uint)(ctx.R6 + (uint)(18U));
        ctx.R2 = Loads.Word(ctx.R13);
        ctx.R0 = (uint)(ctx.R4 + ctx.R0);
        uint _s2_left_319 = ctx.R6;
        uint _s2_right_320 = (uint)(0U);
        uint _s2_result_321 = _s2_left_319 + _s2_right_320;
        ctx.C = _s2_result_321 < _s2_left_319;
        ctx.V = (int)((_s2_left_319 ^ _s2_result_321) & (_s2_right_320 ^ _s2_result_321)) < 0;
        ctx.R1 = _s2_result_321;
        uint _ldx_322 = 90U;
        ctx.N = (int)(_ldx_322) < 0;
        ctx.Z = _ldx_322 == 0;
        ctx.R3 = (uint)(_ldx_322);
        Scheduler.Cycles += CPUTiming.JumpCycles(34398420U, true);
        ctx.R14 = 34402821U;
        Recomp.PushActiveCall(34402820U);
        Funcs.FUN_020CE0D4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402820U)) return;
        _pr_34402820:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402816U, 1, true);
        // Jumps to _pr_34402862, skipping FUN_0206BAC8 and FUN_020CE1FC. There R7 becomes 772 and
        // a single closing FUN_0206BAC8 runs on R4 + 772. Neither path of this case sets a bit in
        // the R4+3736 word.
        Scheduler.Cycles += CPUTiming.JumpCycles(34402862U, true);
        goto _pr_34402862;
        _block_87_of_7:;
        // Other byte values use the same FUN_020CE0D4 setup with R3 = 91.
        Scheduler.Cycles += CPUTiming.FetchCycles(34402816U, 9, true);
        ctx.R0 = ctx.R7;
        ctx.R0 = (uint)(ctx.R0 + (uint)(174U));
        ctx.R6 = (uint)(ctx.R6 + (uint)(18U));
        ctx.R2 = Loads.Word(ctx.R13);
        ctx.R0 = (uint)(ctx.R4 + ctx.R0);
        uint _s2_left_323 = ctx.R6;
        uint _s2_right_324 = (uint)(0U);
        uint _s2_result_325 = _s2_left_323 + _s2_right_324;
        ctx.C = _s2_result_325 < _s2_left_323;
        ctx.V = (int)((_s2_left_323 ^ _s2_result_325) & (_s2_right_324 ^ _s2_result_325)) < 0;
        ctx.R1 = _s2_result_325;
        uint _ldx_326 = 91U;
        ctx.N = (int)(_ldx_326) < 0;
        ctx.Z = _ldx_326 == 0;
        ctx.R3 = (uint)(_ldx_326);
        Scheduler.Cycles += CPUTiming.JumpCycles(34398420U, true);
        ctx.R14 = 34402841U;
        Recomp.PushActiveCall(34402840U);
        Funcs.FUN_020CE0D4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402840U)) return;
        _pr_34402840:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402816U, 4, true);
        Scheduler.Cycles += CPUTiming.FetchCycles(34402848U, 1, true);
        // Calls FUN_0206BAC8 on R4 + 772 here as well as in the closing step, so this path calls
        // it twice.
        ctx.R0 = ctx.R7;
        ctx.R0 = (uint)(ctx.R0 + (uint)(174U));
        uint _s2_left_327 = ctx.R4;
        uint _s2_right_328 = (uint)(ctx.R0);
        uint _s2_result_329 = _s2_left_327 + _s2_right_328;
        ctx.N = (int)(_s2_result_329) < 0;
        ctx.Z = _s2_result_329 == 0;
        ctx.C = _s2_result_329 < _s2_left_327;
        ctx.V = (int)((_s2_left_327 ^ _s2_result_329) & (_s2_right_328 ^ _s2_result_329)) < 0;
        ctx.R0 = _s2_result_329;
        Scheduler.Cycles += CPUTiming.JumpCycles(33995464U, true);
        ctx.R14 = 34402851U;
        Recomp.PushActiveCall(34402850U);
        Funcs.FUN_0206BAC8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402850U)) return;
        _pr_34402850:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402848U, 6, true);
        // FUN_020CE1FC gets R0 = R4, R1 = 2, R2 = the record+27 byte itself, and R3 = 91.
        ctx.R2 = (uint)(Memory.Read8(ctx.R5 + (uint)(7U)));
        uint _s3_left_330 = ctx.R4;
        uint _s3_right_331 = (uint)(0U);
        uint _s3_result_332 = _s3_left_330 + _s3_right_331;
        ctx.C = _s3_result_332 < _s3_left_330;
        ctx.V = (int)((_s3_left_330 ^ _s3_result_332) & (_s3_right_331 ^ _s3_result_332)) < 0;
        ctx.R0 = _s3_result_332;
        ctx.R1 = (uint)(2U);
        uint _ldx_333 = 91U;
        ctx.N = (int)(_ldx_333) < 0;
        ctx.Z = _ldx_333 == 0;
        ctx.R3 = (uint)(_ldx_333);
        Scheduler.Cycles += CPUTiming.JumpCycles(34398716U, true);
        ctx.R14 = 34402863U;
        Recomp.PushActiveCall(34402862U);
        Funcs.FUN_020CE1FC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402862U)) return;
        _pr_34402862:
        Scheduler.Cycles += CPUTiming.FetchCycles(34402848U, 1, true);
        // Both paths of _block_85_of_7 pass here, and adding 174 makes R7 772 for _block_91_of_7.
        ctx.R7 = (uint)(ctx.R7 + (uint)(174U));
        
        // R0 = R4 + R7, where R7 is 2372 when entered from _block_26_of_7 and 772 when entered
        // from _block_85_of_7.
        _block_91_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402848U, 1, true);
        uint _s2_left_334 = ctx.R4;
        uint _s2_right_335 = (uint)(ctx.R7);
        uint _s2_result_336 = _s2_left_334 + _s2_right_335;
        ctx.N = (int)(_s2_result_336) < 0;
        ctx.Z = _s2_result_336 == 0;
        ctx.C = _s2_result_336 < _s2_left_334;
        ctx.V = (int)((_s2_left_334 ^ _s2_result_336) & (_s2_right_335 ^ _s2_result_336)) < 0;
        ctx.R0 = _s2_result_336;
        
        // Closing FUN_0206BAC8 on the R0 built by _block_41_of_7 or _block_91_of_7. Every hit path
        // that is not cut short reaches it, and its return falls straight into the epilogue.
        _block_92_of_7:;
        Scheduler.Cycles += CPUTiming.FetchCycles(34402848U, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(33995464U, true);
        ctx.R14 = 34402871U;
        Recomp.PushActiveCall(34402870U);
        Funcs.FUN_0206BAC8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34402870U)) return;
        _pr_34402870:
        
        _block_93_of_7:;
        // Holds the popped return address. It is declared outside the do-block because the code
        // after the loop and at _ret reads it.
        uint _ldr_pc_339;
        do
        {
            // Charges the epilogue fetch plus one extra cycle, then frees the 444-byte frame and
            // pops the five words the prologue pushed, leaving R13 at its entry value.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34402848U, 2, true);
            ctx.R13 = (ctx.R13 + (uint)(444U));
            uint _addr_337 = ctx.R13;
            uint _addr_338 = _addr_337;
            ctx.R4 = Memory.Read32(_addr_338);
            ctx.R5 = Memory.Read32(_addr_338 + 4);
            ctx.R6 = Memory.Read32(_addr_338 + 8);
            ctx.R7 = Memory.Read32(_addr_338 + 12);
            _ldr_pc_339 = Memory.Read32(_addr_338 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_338, 5, false);
            ctx.R13 = _addr_337 + (uint)(20U);
            Scheduler.Cycles += CPUTiming.JumpCycles(_ldr_pc_339, (_ldr_pc_339 & (uint)(1)) != 0);
            // A popped address equal to the caller's return address, ignoring bit 0, is an
            // ordinary return.
            if ((_ldr_pc_339 & ~(uint)(1)) == _callerLr) goto _ret;
            uint _idtest_340 = _ldr_pc_339 & ~(uint)(1);
            // Any other address, with bit 0 cleared, is matched against the labels of this method
            // in nested ranges. A match continues the body with the registers just popped.
            if (_idtest_340 <= 34402254u)
            {
                if (_idtest_340 <= 34401966u)
                {
                    if (_idtest_340 <= 34401864u)
                    {
                        if (_idtest_340 <= 34401784u)
                        {
                            if (_idtest_340 == 34401752u) goto _block_1_of_7;
                            if (_idtest_340 == 34401760u) goto _block_2_of_7;
                            if (_idtest_340 == 34401784u) goto _block_3_of_7;
                        }
                        else
                        {
                            if (_idtest_340 == 34401786u) goto _block_4_of_7;
                            if (_idtest_340 == 34401794u) goto _block_5_of_7;
                            if (_idtest_340 == 34401844u) goto _block_8_of_7;
                            if (_idtest_340 == 34401864u) goto _block_9_of_7;
                        }
                    }
                    else
                    {
                        if (_idtest_340 <= 34401906u)
                        {
                            if (_idtest_340 == 34401872u) goto _block_11_of_7;
                            if (_idtest_340 == 34401880u) goto _block_12_of_7;
                            if (_idtest_340 == 34401904u) goto _block_13_of_7;
                            if (_idtest_340 == 34401906u) goto _block_14_of_7;
                        }
                        else
                        {
                            if (_idtest_340 == 34401914u) goto _block_15_of_7;
                            if (_idtest_340 == 34401958u) goto _block_18_of_7;
                            if (_idtest_340 == 34401960u) goto _block_19_of_7;
                            if (_idtest_340 == 34401966u) goto _block_20_of_7;
                        }
                    }
                }
                else if (_idtest_340 <= 34402136u)
                {
                    if (_idtest_340 <= 34402054u)
                    {
                        if (_idtest_340 <= 34401994u)
                        {
                            if (_idtest_340 == 34401986u) goto _block_21_of_7;
                            if (_idtest_340 == 34401994u) goto _block_23_of_7;
                        }
                        else
                        {
                            if (_idtest_340 == 34402042u) goto _block_26_of_7;
                            if (_idtest_340 == 34402054u) goto _block_28_of_7;
                        }
                    }
                    else
                    {
                        if (_idtest_340 <= 34402110u)
                        {
                            if (_idtest_340 == 34402102u) goto _block_31_of_7;
                            if (_idtest_340 == 34402110u) goto _block_32_of_7;
                        }
                        else
                        {
                            if (_idtest_340 == 34402134u) goto _block_33_of_7;
                            if (_idtest_340 == 34402136u) goto _block_34_of_7;
                        }
                    }
                }
                else if (_idtest_340 <= 34402216u)
                {
                    if (_idtest_340 <= 34402188u)
                    {
                        if (_idtest_340 == 34402144u) goto _block_35_of_7;
                        if (_idtest_340 == 34402188u) goto _block_38_of_7;
                    }
                    else
                    {
                        if (_idtest_340 == 34402206u) goto _block_39_of_7;
                        if (_idtest_340 == 34402216u) goto _block_41_of_7;
                    }
                }
                else if (_idtest_340 <= 34402228u)
                {
                    if (_idtest_340 == 34402220u) goto _block_42_of_7;
                    if (_idtest_340 == 34402228u) goto _block_43_of_7;
                }
                else
                {
                    if (_idtest_340 == 34402252u) goto _block_44_of_7;
                    if (_idtest_340 == 34402254u) goto _block_45_of_7;
                }
            }
            else if (_idtest_340 <= 34402550u)
            {
                if (_idtest_340 <= 34402376u)
                {
                    if (_idtest_340 <= 34402306u)
                    {
                        if (_idtest_340 <= 34402266u)
                        {
                            if (_idtest_340 == 34402262u) goto _block_46_of_7;
                            if (_idtest_340 == 34402266u) goto _block_47_of_7;
                        }
                        else
                        {
                            if (_idtest_340 == 34402268u) goto _block_48_of_7;
                            if (_idtest_340 == 34402306u) goto _block_51_of_7;
                        }
                    }
                    else
                    {
                        if (_idtest_340 <= 34402336u)
                        {
                            if (_idtest_340 == 34402330u) goto _block_52_of_7;
                            if (_idtest_340 == 34402336u) goto _block_53_of_7;
                        }
                        else
                        {
                            if (_idtest_340 == 34402364u) goto _block_54_of_7;
                            if (_idtest_340 == 34402376u) goto _block_55_of_7;
                        }
                    }
                }
                else if (_idtest_340 <= 34402490u)
                {
                    if (_idtest_340 <= 34402386u)
                    {
                        if (_idtest_340 == 34402378u) goto _block_56_of_7;
                        if (_idtest_340 == 34402386u) goto _block_57_of_7;
                    }
                    else
                    {
                        if (_idtest_340 == 34402440u) goto _block_58_of_7;
                        if (_idtest_340 == 34402486u) goto _block_60_of_7;
                        if (_idtest_340 == 34402487u) break;
                        if (_idtest_340 == 34402488u) goto _block_61_of_7;
                        if (_idtest_340 == 34402489u) break;
                        if (_idtest_340 == 34402490u) goto _block_62_of_7;
                    }
                }
                else
                {
                    if (_idtest_340 <= 34402542u)
                    {
                        if (_idtest_340 == 34402498u) goto _block_63_of_7;
                        if (_idtest_340 == 34402542u) goto _block_66_of_7;
                    }
                    else
                    {
                        if (_idtest_340 == 34402544u) goto _block_67_of_7;
                        if (_idtest_340 == 34402550u) goto _block_68_of_7;
                    }
                }
            }
            else if (_idtest_340 <= 34402694u)
            {
                if (_idtest_340 <= 34402606u)
                {
                    if (_idtest_340 <= 34402580u)
                    {
                        if (_idtest_340 == 34402572u) goto _block_69_of_7;
                        if (_idtest_340 == 34402580u) goto _block_70_of_7;
                    }
                    else
                    {
                        if (_idtest_340 == 34402604u) goto _block_71_of_7;
                        if (_idtest_340 == 34402606u) goto _block_72_of_7;
                    }
                }
                else if (_idtest_340 <= 34402664u)
                {
                    if (_idtest_340 == 34402614u) goto _block_73_of_7;
                    if (_idtest_340 == 34402664u) goto _block_76_of_7;
                }
                else
                {
                    if (_idtest_340 == 34402686u) goto _block_77_of_7;
                    if (_idtest_340 == 34402694u) goto _block_78_of_7;
                }
            }
            else if (_idtest_340 <= 34402778u)
            {
                if (_idtest_340 <= 34402720u)
                {
                    if (_idtest_340 == 34402718u) goto _block_79_of_7;
                    if (_idtest_340 == 34402720u) goto _block_80_of_7;
                }
                else
                {
                    if (_idtest_340 == 34402728u) goto _block_81_of_7;
                    if (_idtest_340 == 34402778u) goto _block_84_of_7;
                }
            }
            else if (_idtest_340 <= 34402822u)
            {
                if (_idtest_340 == 34402796u) goto _block_85_of_7;
                if (_idtest_340 == 34402822u) goto _block_87_of_7;
            }
            else
            {
                if (_idtest_340 == 34402862u) goto _pr_34402862;
                if (_idtest_340 == 34402863u) break;
                if (_idtest_340 == 34402864u) goto _block_91_of_7;
                if (_idtest_340 == 34402865u) break;
                if (_idtest_340 == 34402866u) goto _block_92_of_7;
            }
            // 34402870 leads to _pr_34402870, which is the epilogue itself.
            if (_idtest_340 == 34402870U) goto _pr_34402870;
        }
        while (false);
        // Unmatched addresses from 34401674 up to 34401674 + 1230 = 34402904 throw JumpError. The
        // unsigned subtraction also passes lower addresses on as outside the range, since 34401600
        // wraps to a huge value.
        if ((_ldr_pc_339 & ~(uint)(1)) - 34401674u < 1230u)
        {
            throw Recomp.JumpError("FUN_020CED88", 34402872U, _ldr_pc_339);
        }
        // Reads R14 before the indirect jump so TailJump receives it as it stood at that point.
        uint _retLr = ctx.R14;
        // Addresses outside the range go to Recomp.IndirectJump with the current ctx. TailJump
        // then gets the saved R14 and the caller's return address.
        Recomp.IndirectJump(ctx, _ldr_pc_339);
        Recomp.TailJump(ctx, _retLr, _callerLr);
        
        // Reached both by the _callerLr match and by falling through after TailJump.
        _ret:;
        // Clears CPSR bit 5, the Thumb state bit, and sets it from bit 0 of the return address.
        ctx.WriteCPSR((ctx.CPSR & ~(uint)(32)) | (_ldr_pc_339 & 1) << 5, 0xFF);
        
        }
    }
}
