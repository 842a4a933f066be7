/*
 * Builds a byte list that orders the indices 0 to 3 on its own stack frame, then uses it to
 * rewrite records held in emulated ARM9 memory. Execution runs against the ctx register file and
 * Memory. Three passes fill the list and a bit mask, using signed table bytes, a flag bit and
 * FUN_0205DCA4. The list and a hit count are then compared with copies kept in global memory. When
 * the order, the count and the argument in R0 all show no change, the function returns at once;
 * otherwise it stores the new values, refreshes indices 0 to 2 through FUN_0205D68C lookups and
 * helper calls, and then rewrites four 320-byte records along one of three paths. Each block
 * charges Scheduler.Cycles and polls events at loop heads, and call-return points can be
 * re-entered through the pending-resume checks at entry or the label switch in the epilogue.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

/// <summary>
/// ARM9.bin 0x0205DCB8..0x0205E1E0
/// </summary>
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in R0 and works only through ctx registers, flags and Memory. R4–R7
        /// and the return address are pushed, so the caller gets those registers back unchanged.
        /// R0–R3 and the flags hold whatever the last step left in them.
        /// </summary>
        public static void FUN_0205DCB8(RecompContext ctx)
        {
            // The numbers passed to NoteEntry, NoteBlock, TakePendingResume and JumpCycles are
            // ARM9 addresses in decimal, as the goto targets show: 33938640 pairs with
            // L_0x0205DCD0, and 33938616 is 0x0205DCB8, the start of the range in the summary.
            NoteEntry(33938616);
            // funcAddr is the caller's return address with bit 0 cleared. The epilogue compares
            // the popped return word with it to tell a plain return from a jump into one of this
            // function's own labels.
            var funcAddr = ctx.R14 &  ~(uint)1;
            // While a suspended call chain is being resumed, each resume address is checked in
            // turn, and the first match jumps to the label of that address. Most of these
            // addresses sit just after a call, so code continues with the registers already in ctx
            // as if the call had just returned. With no match, control falls into the normal
            // prologue below.
            if (HasPendingResume) 
            {
                if (TakePendingResume(33938640)) goto L_0x0205DCD0;
                if (TakePendingResume(33938642)) goto L_0x0205DCD2;
                if (TakePendingResume(33938658)) goto L_0x0205DCE2;
                if (TakePendingResume(33938706)) goto L_0x0205DD12;
                if (TakePendingResume(33938718)) goto L_0x0205DD1E;
                if (TakePendingResume(33938726)) goto L_0x0205DD26;
                if (TakePendingResume(33938776)) goto L_0x0205DD58;
                if (TakePendingResume(33938788)) goto L_0x0205DD64;
                if (TakePendingResume(33938796)) goto L_0x0205DD6C;
                if (TakePendingResume(33938814)) goto L_0x0205DD7E;
                if (TakePendingResume(33938832)) goto L_0x0205DD90;
                if (TakePendingResume(33938848)) goto L_0x0205DDA0;
                if (TakePendingResume(33938850)) goto L_0x0205DDA2;
                if (TakePendingResume(33938882)) goto L_0x0205DDC2;
                if (TakePendingResume(33938884)) goto L_0x0205DDC4;
                if (TakePendingResume(33938890)) goto L_0x0205DDCA;
                if (TakePendingResume(33938896)) goto L_0x0205DDD0;
                if (TakePendingResume(33938910)) goto L_0x0205DDDE;
                if (TakePendingResume(33938924)) goto L_0x0205DDEC;
                if (TakePendingResume(33938968)) goto L_0x0205DE18;
                if (TakePendingResume(33938990)) goto L_0x0205DE2E;
                if (TakePendingResume(33938998)) goto L_0x0205DE36;
                if (TakePendingResume(33939016)) goto L_0x0205DE48;
                if (TakePendingResume(33939020)) goto L_0x0205DE4C;
                if (TakePendingResume(33939056)) goto L_0x0205DE70;
                if (TakePendingResume(33939062)) goto L_0x0205DE76;
                if (TakePendingResume(33939078)) goto L_0x0205DE86;
                if (TakePendingResume(33939086)) goto L_0x0205DE8E;
                if (TakePendingResume(33939100)) goto L_0x0205DE9C;
                if (TakePendingResume(33939120)) goto L_0x0205DEB0;
                if (TakePendingResume(33939124)) goto L_0x0205DEB4;
                if (TakePendingResume(33939158)) goto L_0x0205DED6;
                if (TakePendingResume(33939164)) goto L_0x0205DEDC;
                if (TakePendingResume(33939174)) goto L_0x0205DEE6;
                if (TakePendingResume(33939190)) goto L_0x0205DEF6;
                if (TakePendingResume(33939208)) goto L_0x0205DF08;
                if (TakePendingResume(33939222)) goto L_0x0205DF16;
                if (TakePendingResume(33939272)) goto L_0x0205DF48;
                if (TakePendingResume(33939278)) goto L_0x0205DF4E;
                if (TakePendingResume(33939298)) goto L_0x0205DF62;
                if (TakePendingResume(33939306)) goto L_0x0205DF6A;
                if (TakePendingResume(33939326)) goto L_0x0205DF7E;
                if (TakePendingResume(33939340)) goto L_0x0205DF8C;
                if (TakePendingResume(33939346)) goto L_0x0205DF92;
                if (TakePendingResume(33939356)) goto L_0x0205DF9C;
                if (TakePendingResume(33939364)) goto L_0x0205DFA4;
                if (TakePendingResume(33939394)) goto L_0x0205DFC2;
                if (TakePendingResume(33939400)) goto L_0x0205DFC8;
                if (TakePendingResume(33939418)) goto L_0x0205DFDA;
                if (TakePendingResume(33939426)) goto L_0x0205DFE2;
                if (TakePendingResume(33939512)) goto L_0x0205E038;
                if (TakePendingResume(33939522)) goto L_0x0205E042;
                if (TakePendingResume(33939528)) goto L_0x0205E048;
                if (TakePendingResume(33939534)) goto L_0x0205E04E;
                if (TakePendingResume(33939568)) goto L_0x0205E070;
                if (TakePendingResume(33939576)) goto L_0x0205E078;
                if (TakePendingResume(33939604)) goto L_0x0205E094;
                if (TakePendingResume(33939640)) goto L_0x0205E0B8;
                if (TakePendingResume(33939652)) goto L_0x0205E0C4;
                if (TakePendingResume(33939660)) goto L_0x0205E0CC;
                if (TakePendingResume(33939668)) goto L_0x0205E0D4;
                if (TakePendingResume(33939672)) goto L_0x0205E0D8;
                if (TakePendingResume(33939678)) goto L_0x0205E0DE;
                if (TakePendingResume(33939708)) goto L_0x0205E0FC;
                if (TakePendingResume(33939720)) goto L_0x0205E108;
                if (TakePendingResume(33939728)) goto L_0x0205E110;
                if (TakePendingResume(33939734)) goto L_0x0205E116;
                if (TakePendingResume(33939738)) goto L_0x0205E11A;
                if (TakePendingResume(33939758)) goto L_0x0205E12E;
                if (TakePendingResume(33939768)) goto L_0x0205E138;
                if (TakePendingResume(33939784)) goto L_0x0205E148;
                if (TakePendingResume(33939786)) goto L_0x0205E14A;
                if (TakePendingResume(33939824)) goto L_0x0205E170;
                if (TakePendingResume(33939832)) goto L_0x0205E178;
                if (TakePendingResume(33939840)) goto L_0x0205E180;
                if (TakePendingResume(33939856)) goto L_0x0205E190;
                if (TakePendingResume(33939864)) goto L_0x0205E198;
                if (TakePendingResume(33939868)) goto L_0x0205E19C;
                if (TakePendingResume(33939876)) goto L_0x0205E1A4;
                if (TakePendingResume(33939882)) goto L_0x0205E1AA;
            }
            // Charges fetch cycles for the prologue instructions before the first block is noted.
            // HandleEvents runs only once Scheduler.Cycles has reached NextEvent, and the same
            // check repeats at every loop head below so long loops still yield to scheduled
            // events.
            Scheduler.Cycles += CPUTiming.FetchCycles(33938592, 4)+CPUTiming.FetchCycles(33938624, 6);
            NoteBlock(ctx, 33938616);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33938616); }
            // Emulates a push of R4–R7 and the return address. R13 drops by 20, and the words are
            // stored lowest register first: R4 at sp and R14 at sp+16. The epilogue reads them
            // back from the same offsets, so this order and the one there must stay in step.
            var temp_sp_var0 = ctx.R13;
            ctx.R13 = ctx.R13-20u;
            Memory.Write32(temp_sp_var0-20u, ctx.R4);
            Memory.Write32(temp_sp_var0-16u, ctx.R5);
            Memory.Write32(temp_sp_var0-12u, ctx.R6);
            Memory.Write32(temp_sp_var0-8u, ctx.R7);
            Memory.Write32(temp_sp_var0-4u, ctx.R14);
            // The block's cycle charge is reduced by the saving CPUTiming reports for five
            // sequential word stores starting at the new stack top.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_sp_var0-20, 5, true);
            // Allocates the 148-byte frame. Offsets used later: sp+0 and sp+4 are stack arguments
            // for FUN_0205D920; sp+8 and sp+12 are spills; sp+16, sp+20 and sp+24 hold constants;
            // sp+28 is the mask byte and sp+29..32 the index list; sp+36 and sp+40 are words read
            // back after FUN_0205BE10; sp+44 and sp+96 are buffers handed to FUN_0205B030.
            ctx.R13 = ctx.R13-148u;
            // R7 keeps the caller's argument only until the early-exit test. From L_0x0205DDC4 on
            // it is reused, first as the base 35242104 and later as a table index.
            ctx.R7 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939440);
            // Two chained loads. R1 is the word at 35242232+56, and R0 is then the word at R1+420,
            // since 105 << 2 = 420. A nonzero word there ends the call before any state is
            // written.
            ctx.R0 = 35242232u;
            ctx.R1 = Word(ctx.R0+56u);
            ctx.R0 = 105u;
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = Word(ctx.R1+ctx.R0);
            var tmp_0 = ctx.R0;
            if ((ctx.Z = tmp_0 == 0)) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938640);
                goto L_0x0205DCD0;
            }
            // Nonzero word: R0 becomes 1, so the compare with zero at L_0x0205DCD2 branches to
            // L_0x0205DDC2, which jumps straight to the epilogue.
            Scheduler.Cycles += CPUTiming.FetchCycles(33938624, 2);
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33938642);
            goto L_0x0205DCD2;
            L_0x0205DCD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938624, 1);
            // Zero word: R0 becomes 0, and the compare below falls through into the list build.
            ctx.R0 = 0u;
            L_0x0205DCD2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938624, 2);
            // The full flag set from comparing R0 with 0 is kept in ctx. Only Z decides the branch
            // here.
            var tmp_1 = ctx.R0;
            var tmp_2 = 0u;
            var tmp_3 = (uint)(tmp_1-tmp_2);
            ctx.N = (int)tmp_3<0; ctx.Z = tmp_3==0; ctx.C = tmp_1 >= tmp_2; ctx.V = (int)((tmp_1^tmp_2) & (tmp_1^tmp_3)) < 0;
            if (!ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938882);
                goto L_0x0205DDC2;
            }
            // Sets up the first pass. R4 will count second-pass hits, R1 points at the mask byte
            // at sp+28 (cleared here), R5 is the base of the signed byte table at 35256308, R6 is
            // the list length and R0 the index, both starting at 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(33938624, 5)+CPUTiming.FetchCycles(33938656, 1);
            ctx.R4 = 0u;
            ctx.R1 = ctx.R13+28u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939444);
            ctx.R5 = 35256308u;
            Memory.Write8(ctx.R1, (byte)ctx.R4);
            ctx.R6 = 0u;
            ctx.R0 = 0u;
            L_0x0205DCE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938656, 3);
            // NoteBlock and the event check run on every pass of the index loop, since the loop
            // branches back to this label.
            NoteBlock(ctx, 33938658);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33938658); }
            // The table byte is read sign-extended, so values 0x80–0xFF count as negative. After
            // subtracting zero, N != V is a signed "less than zero" test, and a negative entry
            // skips this index. Example: byte 0xFF gives R3 = 0xFFFFFFFF, N = 1 and V = 0, so the
            // index is skipped.
            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R5+ctx.R0);
            var tmp_4 = ctx.R3;
            var tmp_5 = 0u;
            var tmp_6 = (uint)(tmp_4-tmp_5);
            ctx.N = (int)tmp_6<0; ctx.V = (int)((tmp_4^tmp_5) & (tmp_4^tmp_6)) < 0;
            if (ctx.N != ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938706);
                goto L_0x0205DD12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33938656, 7);
            // A nonnegative table value selects a 112-byte record at 35261388; value 2 selects
            // 35261388+224. Shifting the byte at offset 14 left by 31 keeps only its bit 0, and
            // the index is added only when that bit is clear.
            ctx.R2 = 112u;
            ctx.R2 = ctx.R3 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939448);
            ctx.R3 = 35261388u;
            ctx.R2 = ctx.R3+ctx.R2;
            ctx.R3 = Memory.Read8(ctx.R2+14);
            ctx.R3 = ctx.R3 << 31;
            if (!(ctx.Z = ctx.R3 == 0)) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938706);
                goto L_0x0205DD12;
            }
            Scheduler.Cycles += 1+CPUTiming.FetchCycles(33938656, 5)+CPUTiming.FetchCycles(33938688, 9);
            // Appends index R0. R3 keeps the old length as the write position at sp+29+length. R6
            // becomes length+1, kept to eight bits by the shift pair. Example: with length 1,
            // index 2 is written to sp+30 and R6 becomes 2.
            ctx.R2 = ctx.R6+1u;
            ctx.R2 = ctx.R2 << 24;
            ctx.R3 = ctx.R6;
            ctx.R6 = ctx.R2 >> 24;
            ctx.R2 = ctx.R13+28u;
            var tmp_7 = ctx.R2;
            var tmp_8 = 1u;
            var tmp_9 = (uint)(tmp_7+tmp_8);
            ctx.C = tmp_9 < tmp_7;
            ctx.R2 = tmp_9;
            Memory.Write8(ctx.R2+ctx.R3, (byte)ctx.R0);
            ctx.R3 = 1u;
            // Sets bit R0 in the mask byte. Shifter.LSL gives 1 << R0, and the << 24 / >> 24 pair
            // keeps its low byte; for R0 = 2 the mask gains 4. FUN_0205DCA4 receives this mask in
            // the next two passes.
            ctx.R3 = Shifter.LSL(ctx.R3, ctx.R0 & 0xFFu);
            ctx.R3 = ctx.R3 << 24;
            ctx.R2 = Memory.Read8(ctx.R1);
            ctx.R3 = ctx.R3 >> 24;
            ctx.R2 = ctx.R2 | ctx.R3;
            Memory.Write8(ctx.R1, (byte)ctx.R2);
            L_0x0205DD12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938688, 5);
            // Steps R0 and wraps it to eight bits. C is set once R0 >= 4 as an unsigned value, so
            // the body runs for indices 0, 1, 2 and 3 and then R5 is reset to 0 for the next pass.
            ctx.R0 = ctx.R0+1u;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            var tmp_10 = ctx.R0;
            var tmp_11 = 4u;
            ctx.C = tmp_10 >= tmp_11;
            if (!ctx.C) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938658);
                goto L_0x0205DCE2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33938688, 1);
            ctx.R5 = 0u;
            L_0x0205DD1E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938688, 1)+CPUTiming.FetchCycles(33938720, 3);
            // Second pass over R5 = 0..3, with the event check at each loop head.
            NoteBlock(ctx, 33938718);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33938718); }
            ctx.R0 = ctx.R13+28u;
            var tmp_12 = ctx.R5;
            var tmp_13 = (uint)0;
            var tmp_14 = (uint)(tmp_12+tmp_13);
            // R1 = R5 + 0 is a flag-setting copy. FUN_0205DCA4 receives the mask/list block at
            // sp+28 in R0 and the index in R1.
            ctx.N = (int)tmp_14<0; ctx.Z = tmp_14==0; ctx.C = tmp_14 < tmp_12; ctx.V = (int)((tmp_12^tmp_14) & (tmp_13^tmp_14)) < 0;
            ctx.R1 = tmp_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(33938596);
            // R14 is the address just after the call with bit 0 set, marking a Thumb return;
            // 33938727 is resume point 33938726 plus 1. PushActiveCall and PopActiveCall bracket
            // the call. If the runtime is unwinding and cannot resume at this address, the
            // function returns at once without running its epilogue.
            ctx.R14 = 33938727u;
            PushActiveCall(33938726);
            Funcs.FUN_0205DCA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33938726)) return;
            L_0x0205DD26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938720, 2);
            // A zero result from FUN_0205DCA4 skips this index. A nonzero result still needs a
            // nonnegative 35256308 table byte for R5 before the index is added.
            var tmp_15 = ctx.R0;
            if ((ctx.Z = tmp_15 == 0)) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938776);
                goto L_0x0205DD58;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33938720, 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939444);
            ctx.R0 = 35256308u;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0+ctx.R5);
            var tmp_16 = ctx.R0;
            var tmp_17 = 0u;
            var tmp_18 = (uint)(tmp_16-tmp_17);
            ctx.N = (int)tmp_18<0; ctx.V = (int)((tmp_16^tmp_17) & (tmp_16^tmp_18)) < 0;
            if (ctx.N != ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938776);
                goto L_0x0205DD58;
            }
            Scheduler.Cycles += 1+CPUTiming.FetchCycles(33938720, 7)+CPUTiming.FetchCycles(33938752, 12);
            // On a hit, R4 (the second-pass hit count) and the list length R6 both grow by one,
            // kept to eight bits. R5 is written into the list at the old length, and bit R5 is set
            // in the mask, so later FUN_0205DCA4 calls see it.
            ctx.R0 = ctx.R4+1u;
            ctx.R1 = ctx.R6+1u;
            ctx.R0 = ctx.R0 << 24;
            ctx.R4 = ctx.R0 >> 24;
            ctx.R1 = ctx.R1 << 24;
            ctx.R0 = ctx.R6;
            ctx.R6 = ctx.R1 >> 24;
            ctx.R1 = ctx.R13+28u;
            var tmp_19 = ctx.R1;
            var tmp_20 = 1u;
            var tmp_21 = (uint)(tmp_19+tmp_20);
            ctx.C = tmp_21 < tmp_19;
            ctx.R1 = tmp_21;
            Memory.Write8(ctx.R1+ctx.R0, (byte)ctx.R5);
            ctx.R1 = 1u;
            ctx.R0 = ctx.R13+28u;
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R5 & 0xFFu);
            ctx.R1 = ctx.R1 << 24;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R1 = ctx.R1 >> 24;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R13+28u;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            L_0x0205DD58:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938752, 4)+CPUTiming.FetchCycles(33938784, 1);
            // Steps R5 the same way as the first pass. The unsigned compare with 4 ends the pass
            // after index 3.
            ctx.R0 = ctx.R5+1u;
            ctx.R0 = ctx.R0 << 24;
            ctx.R5 = ctx.R0 >> 24;
            var tmp_22 = ctx.R5;
            var tmp_23 = 4u;
            ctx.C = tmp_22 >= tmp_23;
            if (!ctx.C) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938718);
                goto L_0x0205DD1E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33938784, 1);
            ctx.R5 = 0u;
            L_0x0205DD64:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938784, 4);
            // Third pass over R5 = 0..3, calling FUN_0205DCA4 again with the mask the first two
            // passes built.
            NoteBlock(ctx, 33938788);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33938788); }
            ctx.R0 = ctx.R13+28u;
            var tmp_24 = ctx.R5;
            var tmp_25 = (uint)0;
            var tmp_26 = (uint)(tmp_24+tmp_25);
            ctx.N = (int)tmp_26<0; ctx.Z = tmp_26==0; ctx.C = tmp_26 < tmp_24; ctx.V = (int)((tmp_24^tmp_26) & (tmp_25^tmp_26)) < 0;
            ctx.R1 = tmp_26;
            Scheduler.Cycles += CPUTiming.JumpCycles(33938596);
            ctx.R14 = 33938797u;
            PushActiveCall(33938796);
            Funcs.FUN_0205DCA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33938796)) return;
            L_0x0205DD6C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938784, 2);
            var tmp_27 = ctx.R0;
            if ((ctx.Z = tmp_27 == 0)) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938814);
                goto L_0x0205DD7E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33938784, 7);
            // A nonzero result appends R5 to the list at the current length. Unlike the second
            // pass, this pass does not change the mask or R4 and does not read the 35256308 table.
            ctx.R1 = ctx.R6+1u;
            ctx.R1 = ctx.R1 << 24;
            ctx.R0 = ctx.R6;
            ctx.R6 = ctx.R1 >> 24;
            ctx.R1 = ctx.R13+28u;
            ctx.R1 = ctx.R1+1u;
            Memory.Write8(ctx.R1+ctx.R0, (byte)ctx.R5);
            L_0x0205DD7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938784, 1)+CPUTiming.FetchCycles(33938816, 4);
            ctx.R0 = ctx.R5+1u;
            ctx.R0 = ctx.R0 << 24;
            ctx.R5 = ctx.R0 >> 24;
            var tmp_28 = ctx.R5;
            var tmp_29 = 4u;
            ctx.C = tmp_28 >= tmp_29;
            if (!ctx.C) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938788);
                goto L_0x0205DD64;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33938816, 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939452);
            // Loads the base 35242284 of the four-byte order stored by an earlier call. R5 = 0
            // counts differences, R3 = 0 is the position, and R6 = 1 is the amount added per
            // mismatch.
            ctx.R1 = 35242284u;
            ctx.R5 = 0u;
            ctx.R3 = 0u;
            ctx.R6 = 1u;
            L_0x0205DD90:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938816, 6);
            NoteBlock(ctx, 33938832);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33938832); }
            ctx.R0 = ctx.R13+28u;
            ctx.R0 = ctx.R0+1u;
            // Compares list byte R3 (at sp+29+R3) with the stored byte at the same position. All
            // four positions are compared whatever the list length.
            ctx.R2 = Memory.Read8(ctx.R0+ctx.R3);
            ctx.R0 = Memory.Read8(ctx.R1+ctx.R3);
            var tmp_30 = ctx.R2;
            var tmp_31 = ctx.R0;
            var tmp_32 = (uint)(tmp_30-tmp_31);
            if ((ctx.Z = tmp_32 == 0)) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938848);
                goto L_0x0205DDA0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33938816, 2);
            // Mismatch: R0 takes R6 = 1. A match goes to L_0x0205DDA0 and uses 0.
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33938850);
            goto L_0x0205DDA2;
            L_0x0205DDA0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938848, 1);
            ctx.R0 = 0u;
            L_0x0205DDA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938848, 8);
            // Adds 0 or 1 to the difference count, kept to eight bits. Example: a new list 0,2,1,3
            // against a stored 0,1,2,3 gives R5 = 2.
            ctx.R0 = ctx.R5+ctx.R0;
            ctx.R0 = ctx.R0 << 24;
            ctx.R5 = ctx.R0 >> 24;
            ctx.R0 = ctx.R3+1u;
            ctx.R0 = ctx.R0 << 24;
            ctx.R3 = ctx.R0 >> 24;
            var tmp_33 = ctx.R3;
            var tmp_34 = 4u;
            ctx.C = tmp_33 >= tmp_34;
            if (!ctx.C) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938832);
                goto L_0x0205DD90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33938848, 2);
            // Work goes on at L_0x0205DDC4 if any position differs, or if R4 differs from the byte
            // at 35242104+5, or if the caller's R0 (now in R7) is nonzero. Only when all three
            // show no change does control reach L_0x0205DDC2 and return.
            var tmp_35 = ctx.R5;
            if (!(ctx.Z = tmp_35 == 0)) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938884);
                goto L_0x0205DDC4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33938848, 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939456);
            ctx.R0 = 35242104u;
            ctx.R0 = Memory.Read8(ctx.R0+5);
            var tmp_36 = ctx.R4;
            var tmp_37 = ctx.R0;
            var tmp_38 = (uint)(tmp_36-tmp_37);
            if (!(ctx.Z = tmp_38 == 0)) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938884);
                goto L_0x0205DDC4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33938848, 1)+CPUTiming.FetchCycles(33938880, 1);
            var tmp_39 = ctx.R7;
            var tmp_40 = 0u;
            var tmp_41 = (uint)(tmp_39-tmp_40);
            ctx.N = (int)tmp_41<0; ctx.Z = tmp_41==0; ctx.C = tmp_39 >= tmp_40; ctx.V = (int)((tmp_39^tmp_40) & (tmp_39^tmp_41)) < 0;
            if (!ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938884);
                goto L_0x0205DDC4;
            }
            L_0x0205DDC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938880, 1);
            // Shared early exit, also reached from the first test when the loaded word is nonzero.
            // It jumps to the epilogue, so nothing below runs and none of the stored state
            // changes.
            Scheduler.Cycles += CPUTiming.JumpCycles(33939882);
            goto L_0x0205E1AA;
            L_0x0205DDC4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938880, 3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939456);
            // R7 now holds 35242104. The new hit count goes into its byte at +5, which the next
            // call compares against. Its halfword at +30 and word at +88 are read below.
            ctx.R7 = 35242104u;
            Memory.Write8(ctx.R7+5, (byte)ctx.R4);
            ctx.R4 = 0u;
            L_0x0205DDCA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938880, 3);
            // First refresh loop, R4 = 0..2. FUN_0205D68C takes R4 in R0 and returns an index in
            // R0. A negative 35256308 value at that index skips the rest of this iteration.
            NoteBlock(ctx, 33938890);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33938890); }
            // FUN_0205D68C is called again with the same R4 before each later table lookup in this
            // loop; its earlier result is not kept in a register.
            var tmp_42 = ctx.R4;
            var tmp_43 = (uint)0;
            var tmp_44 = (uint)(tmp_42+tmp_43);
            ctx.N = (int)tmp_44<0; ctx.Z = tmp_44==0; ctx.C = tmp_44 < tmp_42; ctx.V = (int)((tmp_42^tmp_44) & (tmp_43^tmp_44)) < 0;
            ctx.R0 = tmp_44;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036);
            ctx.R14 = 33938897u;
            PushActiveCall(33938896);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33938896)) return;
            L_0x0205DDD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938880, 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939444);
            ctx.R1 = 35256308u;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1+ctx.R0);
            var tmp_45 = ctx.R0;
            var tmp_46 = 0u;
            var tmp_47 = (uint)(tmp_45-tmp_46);
            ctx.N = (int)tmp_47<0; ctx.V = (int)((tmp_45^tmp_46) & (tmp_45^tmp_47)) < 0;
            if (ctx.N != ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33939086);
                goto L_0x0205DE8E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33938880, 3);
            var tmp_48 = ctx.R4;
            var tmp_49 = (uint)0;
            var tmp_50 = (uint)(tmp_48+tmp_49);
            ctx.N = (int)tmp_50<0; ctx.Z = tmp_50==0; ctx.C = tmp_50 < tmp_48; ctx.V = (int)((tmp_48^tmp_50) & (tmp_49^tmp_50)) < 0;
            ctx.R0 = tmp_50;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036);
            ctx.R14 = 33938911u;
            PushActiveCall(33938910);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33938910)) return;
            L_0x0205DDDE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938880, 1)+CPUTiming.FetchCycles(33938912, 3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939460);
            ctx.R1 = 35256324u;
            // R5 becomes the signed byte at 35256324 for the mapped index, and a negative value
            // skips the iteration. R5 is kept across the calls below and indexes the 598-byte
            // records at 35265420, the 320-byte records at 35245740 and the word table at
            // 35242664.
            ctx.R5 = (uint)(sbyte)Memory.Read8(ctx.R1+ctx.R0);
            var tmp_51 = ctx.R5;
            var tmp_52 = 0u;
            var tmp_53 = (uint)(tmp_51-tmp_52);
            ctx.N = (int)tmp_53<0; ctx.V = (int)((tmp_51^tmp_52) & (tmp_51^tmp_53)) < 0;
            if (ctx.N != ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33939086);
                goto L_0x0205DE8E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33938912, 3);
            var tmp_54 = ctx.R4;
            var tmp_55 = (uint)0;
            var tmp_56 = (uint)(tmp_54+tmp_55);
            ctx.N = (int)tmp_56<0; ctx.Z = tmp_56==0; ctx.C = tmp_56 < tmp_54; ctx.V = (int)((tmp_54^tmp_56) & (tmp_55^tmp_56)) < 0;
            ctx.R0 = tmp_56;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036);
            ctx.R14 = 33938925u;
            PushActiveCall(33938924);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33938924)) return;
            L_0x0205DDEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938912, 10);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939444);
            ctx.R1 = 35256308u;
            // Third lookup. The 35256308 value picks a 112-byte record at 35261388 again, and here
            // the iteration goes on only when bit 0 at offset 14 is set, the opposite of the first
            // list pass.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1+ctx.R0);
            ctx.R0 = 112u;
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R0 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939448);
            ctx.R0 = 35261388u;
            ctx.R0 = ctx.R0+ctx.R2;
            ctx.R1 = Memory.Read8(ctx.R0+14);
            ctx.R1 = ctx.R1 << 31;
            if ((ctx.Z = ctx.R1 == 0)) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33939086);
                goto L_0x0205DE8E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33938944, 3);
            // The halfword at 35242104+30 chooses how FUN_0205D78C's second and third arguments
            // are made. Zero goes to L_0x0205DE36, which uses the word at 34601356+48 and 0.
            // Nonzero goes through FUN_0205B030 and FUN_0205BE10 first.
            ctx.R0 = Halfword(ctx.R7+30);
            var tmp_57 = ctx.R0;
            if ((ctx.Z = tmp_57 == 0)) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938998);
                goto L_0x0205DE36;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33938944, 9);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939464);
            // FUN_0205B030 receives the buffer at sp+44 in R0 and, in R1, the halfword at offset
            // 20 of the 598-byte record for R5; R5 = 1 reads 35265420+598+20.
            ctx.R1 = 598u;
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R1 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939468);
            ctx.R1 = 35265420u;
            ctx.R0 = ctx.R13+44u;
            var tmp_58 = ctx.R1;
            var tmp_59 = ctx.R2;
            var tmp_60 = (uint)(tmp_58+tmp_59);
            ctx.N = (int)tmp_60<0; ctx.Z = tmp_60==0; ctx.C = tmp_60 < tmp_58; ctx.V = (int)((tmp_58^tmp_60) & (tmp_59^tmp_60)) < 0;
            ctx.R1 = tmp_60;
            ctx.R1 = Halfword(ctx.R1+20);
            Scheduler.Cycles += CPUTiming.JumpCycles(33927216);
            ctx.R14 = 33938969u;
            PushActiveCall(33938968);
            Funcs.FUN_0205B030(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33938968)) return;
            L_0x0205DE18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938944, 4)+CPUTiming.FetchCycles(33938976, 7);
            // R1 = 320·R5, formed as ((R5 << 2) + R5) << 6; for R5 = 3 that is 15 << 6 = 960. R6
            // keeps the record at 35245740 + 320·R5 across the next call for use at the join
            // point.
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5+ctx.R0;
            ctx.R1 = ctx.R0 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939472);
            ctx.R0 = 35245740u;
            ctx.R2 = 0u;
            var tmp_61 = ctx.R0;
            var tmp_62 = ctx.R1;
            var tmp_63 = (uint)(tmp_61+tmp_62);
            ctx.N = (int)tmp_63<0; ctx.Z = tmp_63==0; ctx.C = tmp_63 < tmp_61; ctx.V = (int)((tmp_61^tmp_63) & (tmp_62^tmp_63)) < 0;
            ctx.R6 = tmp_63;
            ctx.R0 = ctx.R13+76u;
            // sp+76+18 is sp+94, offset 50 of the buffer at sp+44 that FUN_0205B030 just received.
            // That byte goes to FUN_0205BE10 together with the address sp+36 and R2 = 0.
            ctx.R0 = Memory.Read8(ctx.R0+18);
            ctx.R1 = ctx.R13+36u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33930768);
            ctx.R14 = 33938991u;
            PushActiveCall(33938990);
            Funcs.FUN_0205BE10(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33938990)) return;
            L_0x0205DE2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938976, 4);
            // FUN_0205BE10's result becomes R1 and the word at sp+36 becomes R2, so FUN_0205D78C
            // gets the R6 record, that result and that word.
            ctx.R1 = ctx.R0;
            var tmp_64 = ctx.R6;
            var tmp_65 = (uint)0;
            var tmp_66 = (uint)(tmp_64+tmp_65);
            ctx.N = (int)tmp_66<0; ctx.Z = tmp_66==0; ctx.C = tmp_66 < tmp_64; ctx.V = (int)((tmp_64^tmp_66) & (tmp_65^tmp_66)) < 0;
            ctx.R0 = tmp_66;
            ctx.R2 = Word(ctx.R13+36u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33939016);
            goto L_0x0205DE48;
            L_0x0205DE36:
            Scheduler.Cycles += CPUTiming.FetchCycles(33938976, 5)+CPUTiming.FetchCycles(33939008, 4);
            // Zero-halfword branch. It computes the same R6 record as the other branch but passes
            // the word at 34601356+48 and R2 = 0.
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5+ctx.R0;
            ctx.R1 = ctx.R0 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939472);
            ctx.R0 = 35245740u;
            ctx.R2 = 0u;
            ctx.R6 = ctx.R0+ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939476);
            ctx.R1 = 34601356u;
            var tmp_67 = ctx.R6;
            var tmp_68 = (uint)0;
            var tmp_69 = (uint)(tmp_67+tmp_68);
            ctx.N = (int)tmp_69<0; ctx.Z = tmp_69==0; ctx.C = tmp_69 < tmp_67; ctx.V = (int)((tmp_67^tmp_69) & (tmp_68^tmp_69)) < 0;
            ctx.R0 = tmp_69;
            ctx.R1 = Word(ctx.R1+48);
            L_0x0205DE48:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939008, 2);
            // Join point. Both branches arrive with R0 = the 35245740 record for R5 and with R1
            // and R2 set by their own branch.
            Scheduler.Cycles += CPUTiming.JumpCycles(33937292);
            ctx.R14 = 33939021u;
            PushActiveCall(33939020);
            Funcs.FUN_0205D78C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939020)) return;
            L_0x0205DE4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939008, 10)+CPUTiming.FetchCycles(33939040, 8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939480);
            // Prepares FUN_0205D920's six arguments. sp+0 gets word R5 of the table at 35242664
            // (byte offset R5 << 2), and sp+4 gets the halfword at 35242104+30.
            ctx.R0 = 35242664u;
            ctx.R1 = ctx.R5 << 2;
            ctx.R0 = Word(ctx.R0+ctx.R1);
            ctx.R2 = ctx.R4 << 2;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Halfword(ctx.R7+30);
            ctx.R2 = ctx.R4+ctx.R2;
            ctx.R3 = ctx.R2 << 6;
            // In registers: R0 = 35243164 + 16·R5, R1 = the word at 35242104+88, R2 = the 320-byte
            // record at 35244460 + 320·R4, and R3 = the R6 record. The stack words must be written
            // before the call, since FUN_0205D920 finds them at sp+0 and sp+4.
            Memory.Write32(ctx.R13+4u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939484);
            ctx.R2 = 35244460u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939488);
            ctx.R0 = 35243164u;
            ctx.R1 = ctx.R5 << 4;
            ctx.R0 = ctx.R0+ctx.R1;
            ctx.R2 = ctx.R2+ctx.R3;
            ctx.R1 = Word(ctx.R7+88);
            var tmp_70 = ctx.R6;
            var tmp_71 = (uint)0;
            var tmp_72 = (uint)(tmp_70+tmp_71);
            ctx.N = (int)tmp_72<0; ctx.Z = tmp_72==0; ctx.C = tmp_72 < tmp_70; ctx.V = (int)((tmp_70^tmp_72) & (tmp_71^tmp_72)) < 0;
            ctx.R3 = tmp_72;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937696);
            ctx.R14 = 33939057u;
            PushActiveCall(33939056);
            Funcs.FUN_0205D920(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939056)) return;
            L_0x0205DE70:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939040, 3);
            var tmp_73 = ctx.R4;
            var tmp_74 = (uint)0;
            var tmp_75 = (uint)(tmp_73+tmp_74);
            ctx.N = (int)tmp_75<0; ctx.Z = tmp_75==0; ctx.C = tmp_75 < tmp_73; ctx.V = (int)((tmp_73^tmp_75) & (tmp_74^tmp_75)) < 0;
            ctx.R0 = tmp_75;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036);
            ctx.R14 = 33939063u;
            PushActiveCall(33939062);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939062)) return;
            L_0x0205DE76:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939040, 5)+CPUTiming.FetchCycles(33939072, 3);
            // Keeps the index FUN_0205D68C returns for R4 in R5 and writes 0xFF into the byte at
            // 35242200+R5 (~0 truncated to a byte).
            ctx.R5 = ctx.R0;
            ctx.R1 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939492);
            ctx.R0 = 35242200u;
            ctx.R1 = ~ctx.R1;
            Memory.Write8(ctx.R0+ctx.R5, (byte)ctx.R1);
            var tmp_76 = ctx.R4;
            var tmp_77 = (uint)0;
            var tmp_78 = (uint)(tmp_76+tmp_77);
            ctx.N = (int)tmp_78<0; ctx.Z = tmp_78==0; ctx.C = tmp_78 < tmp_76; ctx.V = (int)((tmp_76^tmp_78) & (tmp_77^tmp_78)) < 0;
            ctx.R0 = tmp_78;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036);
            ctx.R14 = 33939079u;
            PushActiveCall(33939078);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939078)) return;
            L_0x0205DE86:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939072, 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939492);
            // Copies the byte at 35242200+R5 into 35256324 at the index from a fresh FUN_0205D68C
            // call. The byte was set to 0xFF just before that call; the signed read keeps the same
            // low eight bits on the write.
            ctx.R1 = 35242200u;
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R1+ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939460);
            ctx.R1 = 35256324u;
            Memory.Write8(ctx.R1+ctx.R0, (byte)ctx.R2);
            L_0x0205DE8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939072, 3);
            // Loop step for R4. The signed compare with 3 runs iterations 0, 1 and 2, and
            // iterations skipped by the three checks above land here too.
            ctx.R4 = ctx.R4+1u;
            var tmp_79 = ctx.R4;
            var tmp_80 = 3u;
            var tmp_81 = (uint)(tmp_79-tmp_80);
            ctx.N = (int)tmp_81<0; ctx.V = (int)((tmp_79^tmp_80) & (tmp_79^tmp_81)) < 0;
            if (ctx.N != ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33938890);
                goto L_0x0205DDCA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33939072, 4);
            // R4 now points at the new list at sp+29. It is read after FUN_0205E480 returns as the
            // source of the copy at L_0x0205DEB4.
            ctx.R4 = ctx.R13+28u;
            var tmp_82 = ctx.R4;
            var tmp_83 = 1u;
            var tmp_84 = (uint)(tmp_82+tmp_83);
            ctx.N = (int)tmp_84<0; ctx.Z = tmp_84==0; ctx.C = tmp_84 < tmp_82; ctx.V = (int)((tmp_82^tmp_84) & (tmp_83^tmp_84)) < 0;
            ctx.R4 = tmp_84;
            Scheduler.Cycles += CPUTiming.JumpCycles(33940608);
            ctx.R14 = 33939101u;
            PushActiveCall(33939100);
            Funcs.FUN_0205E480(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939100)) return;
            L_0x0205DE9C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939072, 2);
            // When FUN_0205E480 returns zero and the byte at 35256324+3 is nonnegative,
            // FUN_02060D04 is called with R0 = 3 and R1 = 1. A nonzero result or a negative byte
            // skips that call.
            var tmp_85 = ctx.R0;
            if (!(ctx.Z = tmp_85 == 0)) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33939120);
                goto L_0x0205DEB0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33939104, 5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939460);
            ctx.R1 = 35256324u;
            ctx.R0 = 3u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1+ctx.R0);
            var tmp_86 = ctx.R1;
            var tmp_87 = 0u;
            var tmp_88 = (uint)(tmp_86-tmp_87);
            ctx.N = (int)tmp_88<0; ctx.C = tmp_86 >= tmp_87; ctx.V = (int)((tmp_86^tmp_87) & (tmp_86^tmp_88)) < 0;
            if (ctx.N != ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33939120);
                goto L_0x0205DEB0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33939104, 3);
            var tmp_89 = 1u;
            ctx.N = (int)tmp_89<0; ctx.Z = tmp_89==0; ctx.R1 = tmp_89;
            Scheduler.Cycles += CPUTiming.JumpCycles(33950980);
            ctx.R14 = 33939121u;
            PushActiveCall(33939120);
            Funcs.FUN_02060D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939120)) return;
            L_0x0205DEB0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939104, 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939452);
            // Copies the four list bytes to 35242284 one at a time, with R2 stepping 0..3. The
            // next call's comparison loop checks against this order.
            ctx.R1 = 35242284u;
            ctx.R2 = 0u;
            L_0x0205DEB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939104, 6)+CPUTiming.FetchCycles(33939136, 1);
            NoteBlock(ctx, 33939124);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33939124); }
            // Each copy step runs the event check because this label is the loop head. The loop
            // ends on the unsigned test R2 >= 4.
            ctx.R0 = Memory.Read8(ctx.R4+ctx.R2);
            Memory.Write8(ctx.R1+ctx.R2, (byte)ctx.R0);
            ctx.R0 = ctx.R2+1u;
            ctx.R0 = ctx.R0 << 24;
            ctx.R2 = ctx.R0 >> 24;
            var tmp_90 = ctx.R2;
            var tmp_91 = 4u;
            ctx.C = tmp_90 >= tmp_91;
            if (!ctx.C) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33939124);
                goto L_0x0205DEB4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33939136, 10);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939496);
            // sp+16 first gets 33707 and then 33707+68 = 33775, which is the value the later
            // writes to record+28 read from it.
            ctx.R0 = 33707u;
            ctx.R6 = 1u;
            Memory.Write32(ctx.R13+16u, ctx.R0);
            ctx.R0 = ctx.R0+68u;
            Memory.Write32(ctx.R13+16u, ctx.R0);
            // sp+20 and sp+24 both hold 64, used as masks that clear bit 6. R6 = 1 << 8 = 256 is
            // the offset of the word inside each 320-byte record that the loop edits. R4 = 0
            // starts the loop.
            ctx.R0 = 64u;
            ctx.R4 = 0u;
            ctx.R6 = ctx.R6 << 8;
            Memory.Write32(ctx.R13+20u, ctx.R0);
            Memory.Write32(ctx.R13+24u, ctx.R0);
            L_0x0205DED6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939136, 3);
            // Second loop, R4 = 0..3, over the records at 35244460 + 320·R4.
            NoteBlock(ctx, 33939158);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33939158); }
            // The first FUN_0205D68C lookup picks the path. A negative 35256308 value goes to
            // L_0x0205E14A; zero or above (N == V) continues at L_0x0205DEE6.
            var tmp_92 = ctx.R4;
            var tmp_93 = (uint)0;
            var tmp_94 = (uint)(tmp_92+tmp_93);
            ctx.N = (int)tmp_94<0; ctx.Z = tmp_94==0; ctx.C = tmp_94 < tmp_92; ctx.V = (int)((tmp_92^tmp_94) & (tmp_93^tmp_94)) < 0;
            ctx.R0 = tmp_94;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036);
            ctx.R14 = 33939165u;
            PushActiveCall(33939164);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939164)) return;
            L_0x0205DEDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939136, 2)+CPUTiming.FetchCycles(33939168, 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939444);
            ctx.R1 = 35256308u;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1+ctx.R0);
            var tmp_95 = ctx.R0;
            var tmp_96 = 0u;
            var tmp_97 = (uint)(tmp_95-tmp_96);
            ctx.N = (int)tmp_97<0; ctx.V = (int)((tmp_95^tmp_96) & (tmp_95^tmp_97)) < 0;
            if (ctx.N == ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33939174);
                goto L_0x0205DEE6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33939168, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33939786);
            goto L_0x0205E14A;
            L_0x0205DEE6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939168, 8);
            // R5 = record for R4; R4 = 1 gives 35244460+320. FUN_0205D8C8 gets the record and the
            // word at 35242808 + 20·idx, where idx is FUN_0205D68C's result; idx 2 reads
            // 35242808+40.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R4+ctx.R0;
            ctx.R1 = ctx.R0 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939484);
            ctx.R0 = 35244460u;
            ctx.R5 = ctx.R0+ctx.R1;
            var tmp_98 = ctx.R4;
            var tmp_99 = (uint)0;
            var tmp_100 = (uint)(tmp_98+tmp_99);
            ctx.N = (int)tmp_100<0; ctx.Z = tmp_100==0; ctx.C = tmp_100 < tmp_98; ctx.V = (int)((tmp_98^tmp_100) & (tmp_99^tmp_100)) < 0;
            ctx.R0 = tmp_100;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036);
            ctx.R14 = 33939191u;
            PushActiveCall(33939190);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939190)) return;
            L_0x0205DEF6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939168, 5)+CPUTiming.FetchCycles(33939200, 4);
            ctx.R3 = ctx.R0;
            ctx.R1 = 20u;
            ctx.R2 = ctx.R3;
            ctx.R2 = ctx.R1 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939500);
            ctx.R1 = 35242808u;
            var tmp_101 = ctx.R5;
            var tmp_102 = (uint)0;
            var tmp_103 = (uint)(tmp_101+tmp_102);
            ctx.N = (int)tmp_103<0; ctx.Z = tmp_103==0; ctx.C = tmp_103 < tmp_101; ctx.V = (int)((tmp_101^tmp_103) & (tmp_102^tmp_103)) < 0;
            ctx.R0 = tmp_103;
            ctx.R1 = Word(ctx.R1+ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33937608);
            ctx.R14 = 33939209u;
            PushActiveCall(33939208);
            Funcs.FUN_0205D8C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939208)) return;
            L_0x0205DF08:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939200, 7);
            // Clears bit 6 (mask 64 from sp+20) of the word at record+256. The next FUN_0205D68C
            // lookup follows this write.
            ctx.R1 = Word(ctx.R5+ctx.R6);
            ctx.R0 = Word(ctx.R13+20u);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            var tmp_104 = ctx.R4;
            var tmp_105 = (uint)0;
            var tmp_106 = (uint)(tmp_104+tmp_105);
            ctx.N = (int)tmp_106<0; ctx.Z = tmp_106==0; ctx.C = tmp_106 < tmp_104; ctx.V = (int)((tmp_104^tmp_106) & (tmp_105^tmp_106)) < 0;
            ctx.R0 = tmp_106;
            Memory.Write32(ctx.R5+ctx.R6, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036);
            ctx.R14 = 33939223u;
            PushActiveCall(33939222);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939222)) return;
            L_0x0205DF16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939200, 5)+CPUTiming.FetchCycles(33939232, 5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939444);
            ctx.R1 = 35256308u;
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R1+ctx.R0);
            ctx.R0 = 112u;
            ctx.R1 = ctx.R2;
            // Bit 0 at offset 14 of the 112-byte record for the mapped index decides the path. Set
            // falls through to the setup below; clear goes to L_0x0205DF8C.
            ctx.R1 = ctx.R0 * ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939448);
            ctx.R0 = 35261388u;
            ctx.R0 = ctx.R0+ctx.R1;
            ctx.R1 = Memory.Read8(ctx.R0+14);
            ctx.R1 = ctx.R1 << 31;
            if ((ctx.Z = ctx.R1 == 0)) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33939340);
                goto L_0x0205DF8C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33939232, 11)+CPUTiming.FetchCycles(33939264, 4);
            // Bit-set path. FUN_0205DBB0 gets record+68, the 132-byte block at 35243404 + 132·R4
            // (R4 = 2 gives +264) and R2 = 0.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R4+ctx.R0;
            ctx.R1 = ctx.R0 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939484);
            ctx.R0 = 35244460u;
            ctx.R2 = ctx.R4;
            ctx.R5 = ctx.R0+ctx.R1;
            ctx.R1 = 132u;
            ctx.R2 = ctx.R1 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939504);
            ctx.R1 = 35243404u;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R1+ctx.R2;
            var tmp_107 = ctx.R0;
            var tmp_108 = 68u;
            var tmp_109 = (uint)(tmp_107+tmp_108);
            ctx.C = tmp_109 < tmp_107; ctx.V = (int)((tmp_107^tmp_109) & (tmp_108^tmp_109)) < 0;
            ctx.R0 = tmp_109;
            var tmp_110 = 0u;
            ctx.N = (int)tmp_110<0; ctx.Z = tmp_110==0; ctx.R2 = tmp_110;
            Scheduler.Cycles += CPUTiming.JumpCycles(33938352);
            ctx.R14 = 33939273u;
            PushActiveCall(33939272);
            Funcs.FUN_0205DBB0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939272)) return;
            L_0x0205DF48:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939264, 3);
            var tmp_111 = ctx.R4;
            var tmp_112 = (uint)0;
            var tmp_113 = (uint)(tmp_111+tmp_112);
            ctx.N = (int)tmp_113<0; ctx.Z = tmp_113==0; ctx.C = tmp_113 < tmp_111; ctx.V = (int)((tmp_111^tmp_113) & (tmp_112^tmp_113)) < 0;
            ctx.R0 = tmp_113;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036);
            ctx.R14 = 33939279u;
            PushActiveCall(33939278);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939278)) return;
            L_0x0205DF4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939264, 9)+CPUTiming.FetchCycles(33939296, 1);
            ctx.R3 = ctx.R0;
            ctx.R1 = 20u;
            ctx.R2 = ctx.R3;
            ctx.R2 = ctx.R1 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939500);
            ctx.R1 = 35242808u;
            ctx.R0 = ctx.R5;
            var tmp_114 = ctx.R1;
            var tmp_115 = ctx.R2;
            var tmp_116 = (uint)(tmp_114+tmp_115);
            ctx.N = (int)tmp_116<0; ctx.Z = tmp_116==0; ctx.C = tmp_116 < tmp_114; ctx.V = (int)((tmp_114^tmp_116) & (tmp_115^tmp_116)) < 0;
            ctx.R1 = tmp_116;
            // FUN_020BF094 gets the record and the word at offset 12 of the 20-byte entry for the
            // mapped index. FUN_020BEF78 then gets the record and 0.
            ctx.R1 = Word(ctx.R1+12);
            Scheduler.Cycles += CPUTiming.JumpCycles(34336916);
            ctx.R14 = 33939299u;
            PushActiveCall(33939298);
            Funcs.FUN_020BF094(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939298)) return;
            L_0x0205DF62:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939296, 4);
            var tmp_117 = ctx.R5;
            var tmp_118 = (uint)0;
            var tmp_119 = (uint)(tmp_117+tmp_118);
            ctx.C = tmp_119 < tmp_117; ctx.V = (int)((tmp_117^tmp_119) & (tmp_118^tmp_119)) < 0;
            ctx.R0 = tmp_119;
            var tmp_120 = 0u;
            ctx.N = (int)tmp_120<0; ctx.Z = tmp_120==0; ctx.R1 = tmp_120;
            Scheduler.Cycles += CPUTiming.JumpCycles(34336632);
            ctx.R14 = 33939307u;
            PushActiveCall(33939306);
            Funcs.FUN_020BEF78(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939306)) return;
            L_0x0205DF6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939296, 10);
            ctx.R1 = Word(ctx.R5+ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939508);
            // 4294936575 is 0xFFFF87FF, so the AND clears bits 11 to 14 of record+256.
            // FUN_0205D78C then gets the record, the word at 34601356+48 and 0.
            ctx.R0 = 4294936575u;
            ctx.R2 = 0u;
            ctx.R0 = ctx.R0 & ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939476);
            ctx.R1 = 34601356u;
            Memory.Write32(ctx.R5+ctx.R6, ctx.R0);
            ctx.R1 = Word(ctx.R1+48);
            var tmp_121 = ctx.R5;
            var tmp_122 = (uint)0;
            var tmp_123 = (uint)(tmp_121+tmp_122);
            ctx.N = (int)tmp_123<0; ctx.Z = tmp_123==0; ctx.C = tmp_123 < tmp_121; ctx.V = (int)((tmp_121^tmp_123) & (tmp_122^tmp_123)) < 0;
            ctx.R0 = tmp_123;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937292);
            ctx.R14 = 33939327u;
            PushActiveCall(33939326);
            Funcs.FUN_0205D78C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939326)) return;
            L_0x0205DF7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939296, 1)+CPUTiming.FetchCycles(33939328, 6);
            // Writes the low half of 33775 from sp+16 to record+28 and sets bit 6 of record+256
            // again before joining the common tail at L_0x0205E11A.
            ctx.R0 = Word(ctx.R13+16u);
            Memory.Write16(ctx.R5+28, (ushort)ctx.R0);
            ctx.R1 = Word(ctx.R5+ctx.R6);
            ctx.R0 = 64u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R5+ctx.R6, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33939738);
            goto L_0x0205E11A;
            L_0x0205DF8C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939328, 3);
            // Bit-clear path. A mapped index of exactly 3 goes to L_0x0205DFA4. Otherwise a
            // nonnegative 35256324 byte for a fresh mapped index goes to L_0x0205E048, and a
            // negative one falls into L_0x0205DFA4.
            var tmp_124 = ctx.R4;
            var tmp_125 = (uint)0;
            var tmp_126 = (uint)(tmp_124+tmp_125);
            ctx.N = (int)tmp_126<0; ctx.Z = tmp_126==0; ctx.C = tmp_126 < tmp_124; ctx.V = (int)((tmp_124^tmp_126) & (tmp_125^tmp_126)) < 0;
            ctx.R0 = tmp_126;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036);
            ctx.R14 = 33939347u;
            PushActiveCall(33939346);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939346)) return;
            L_0x0205DF92:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939328, 2);
            var tmp_127 = ctx.R0;
            var tmp_128 = 3u;
            var tmp_129 = (uint)(tmp_127-tmp_128);
            if ((ctx.Z = tmp_129 == 0)) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33939364);
                goto L_0x0205DFA4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33939328, 3);
            var tmp_130 = ctx.R4;
            var tmp_131 = (uint)0;
            var tmp_132 = (uint)(tmp_130+tmp_131);
            ctx.N = (int)tmp_132<0; ctx.Z = tmp_132==0; ctx.C = tmp_132 < tmp_130; ctx.V = (int)((tmp_130^tmp_132) & (tmp_131^tmp_132)) < 0;
            ctx.R0 = tmp_132;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036);
            ctx.R14 = 33939357u;
            PushActiveCall(33939356);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939356)) return;
            L_0x0205DF9C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939328, 2)+CPUTiming.FetchCycles(33939360, 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939460);
            ctx.R1 = 35256324u;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1+ctx.R0);
            var tmp_133 = ctx.R0;
            var tmp_134 = 0u;
            var tmp_135 = (uint)(tmp_133-tmp_134);
            ctx.N = (int)tmp_135<0; ctx.V = (int)((tmp_133^tmp_134) & (tmp_133^tmp_135)) < 0;
            if (ctx.N == ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33939528);
                goto L_0x0205E048;
            }
            L_0x0205DFA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939360, 14)+CPUTiming.FetchCycles(33939392, 1);
            // L_0x0205DFA4 follows the bit-set path with three differences. FUN_020BF094 gets the
            // word at offset 0 of the 20-byte entry, FUN_020BEF78 gets 1 instead of 0, and bit 6
            // of record+256 is not set again.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R4+ctx.R0;
            ctx.R1 = ctx.R0 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939484);
            ctx.R0 = 35244460u;
            ctx.R2 = ctx.R4;
            ctx.R5 = ctx.R0+ctx.R1;
            ctx.R1 = 132u;
            ctx.R2 = ctx.R1 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939504);
            ctx.R1 = 35243404u;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R1+ctx.R2;
            var tmp_136 = ctx.R0;
            var tmp_137 = 68u;
            var tmp_138 = (uint)(tmp_136+tmp_137);
            ctx.C = tmp_138 < tmp_136; ctx.V = (int)((tmp_136^tmp_138) & (tmp_137^tmp_138)) < 0;
            ctx.R0 = tmp_138;
            var tmp_139 = 0u;
            ctx.N = (int)tmp_139<0; ctx.Z = tmp_139==0; ctx.R2 = tmp_139;
            Scheduler.Cycles += CPUTiming.JumpCycles(33938352);
            ctx.R14 = 33939395u;
            PushActiveCall(33939394);
            Funcs.FUN_0205DBB0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939394)) return;
            L_0x0205DFC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939392, 3);
            var tmp_140 = ctx.R4;
            var tmp_141 = (uint)0;
            var tmp_142 = (uint)(tmp_140+tmp_141);
            ctx.N = (int)tmp_142<0; ctx.Z = tmp_142==0; ctx.C = tmp_142 < tmp_140; ctx.V = (int)((tmp_140^tmp_142) & (tmp_141^tmp_142)) < 0;
            ctx.R0 = tmp_142;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036);
            ctx.R14 = 33939401u;
            PushActiveCall(33939400);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939400)) return;
            L_0x0205DFC8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939392, 9);
            ctx.R3 = ctx.R0;
            ctx.R1 = 20u;
            ctx.R2 = ctx.R3;
            ctx.R2 = ctx.R1 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939500);
            ctx.R1 = 35242808u;
            var tmp_143 = ctx.R5;
            var tmp_144 = (uint)0;
            var tmp_145 = (uint)(tmp_143+tmp_144);
            ctx.N = (int)tmp_145<0; ctx.Z = tmp_145==0; ctx.C = tmp_145 < tmp_143; ctx.V = (int)((tmp_143^tmp_145) & (tmp_144^tmp_145)) < 0;
            ctx.R0 = tmp_145;
            ctx.R1 = Word(ctx.R1+ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(34336916);
            ctx.R14 = 33939419u;
            PushActiveCall(33939418);
            Funcs.FUN_020BF094(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939418)) return;
            L_0x0205DFDA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939392, 3)+CPUTiming.FetchCycles(33939424, 1);
            var tmp_146 = ctx.R5;
            var tmp_147 = (uint)0;
            var tmp_148 = (uint)(tmp_146+tmp_147);
            ctx.C = tmp_148 < tmp_146; ctx.V = (int)((tmp_146^tmp_148) & (tmp_147^tmp_148)) < 0;
            ctx.R0 = tmp_148;
            var tmp_149 = 1u;
            ctx.N = (int)tmp_149<0; ctx.Z = tmp_149==0; ctx.R1 = tmp_149;
            Scheduler.Cycles += CPUTiming.JumpCycles(34336632);
            ctx.R14 = 33939427u;
            PushActiveCall(33939426);
            Funcs.FUN_020BEF78(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939426)) return;
            L_0x0205DFE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939424, 6);
            // Clears bits 11 to 14 of record+256 into R0 and loads R1 = 34601356 and R2 = 0. No
            // branch follows: after charging the jump cycles, control falls into L_0x0205E038,
            // which does the store.
            ctx.R1 = Word(ctx.R5+ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939508);
            ctx.R0 = 4294936575u;
            ctx.R2 = 0u;
            ctx.R0 = ctx.R0 & ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939476);
            ctx.R1 = 34601356u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33939512);
            L_0x0205E038:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939488, 4)+CPUTiming.FetchCycles(33939520, 1);
            // Writes the masked word back, then calls FUN_0205D78C with the record, the word at
            // 34601356+48 and 0. It then stores 33775 at record+28 and joins the common tail.
            Memory.Write32(ctx.R5+ctx.R6, ctx.R0);
            ctx.R1 = Word(ctx.R1+48);
            var tmp_150 = ctx.R5;
            var tmp_151 = (uint)0;
            var tmp_152 = (uint)(tmp_150+tmp_151);
            ctx.N = (int)tmp_152<0; ctx.Z = tmp_152==0; ctx.C = tmp_152 < tmp_150; ctx.V = (int)((tmp_150^tmp_152) & (tmp_151^tmp_152)) < 0;
            ctx.R0 = tmp_152;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937292);
            ctx.R14 = 33939523u;
            PushActiveCall(33939522);
            Funcs.FUN_0205D78C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939522)) return;
            L_0x0205E042:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939520, 3);
            ctx.R0 = Word(ctx.R13+16u);
            Memory.Write16(ctx.R5+28, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33939738);
            goto L_0x0205E11A;
            L_0x0205E048:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939520, 3);
            // L_0x0205E048 path. A fresh FUN_0205D68C call gives the index whose 35256324 byte
            // becomes R7, read sign-extended.
            var tmp_153 = ctx.R4;
            var tmp_154 = (uint)0;
            var tmp_155 = (uint)(tmp_153+tmp_154);
            ctx.N = (int)tmp_155<0; ctx.Z = tmp_155==0; ctx.C = tmp_155 < tmp_153; ctx.V = (int)((tmp_153^tmp_155) & (tmp_154^tmp_155)) < 0;
            ctx.R0 = tmp_155;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036);
            ctx.R14 = 33939535u;
            PushActiveCall(33939534);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939534)) return;
            L_0x0205E04E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939520, 9)+CPUTiming.FetchCycles(33939552, 8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939888);
            ctx.R1 = 35256324u;
            ctx.R2 = 0u;
            ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R1+ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939892);
            ctx.R0 = 35242664u;
            ctx.R1 = ctx.R7 << 2;
            // sp+12 keeps word R7 of the table at 35242664, and sp+8 keeps the record for R4 (the
            // same address as R5), because R0–R3 are reused across the calls below.
            ctx.R0 = Word(ctx.R0+ctx.R1);
            Memory.Write32(ctx.R13+12u, ctx.R0);
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R4+ctx.R0;
            ctx.R1 = ctx.R0 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939896);
            ctx.R0 = 35244460u;
            ctx.R0 = ctx.R0+ctx.R1;
            Memory.Write32(ctx.R13+8u, ctx.R0);
            ctx.R1 = Word(ctx.R13+12u);
            var tmp_156 = ctx.R0;
            var tmp_157 = 68u;
            var tmp_158 = (uint)(tmp_156+tmp_157);
            ctx.N = (int)tmp_158<0; ctx.Z = tmp_158==0; ctx.C = tmp_158 < tmp_156; ctx.V = (int)((tmp_156^tmp_158) & (tmp_157^tmp_158)) < 0;
            ctx.R0 = tmp_158;
            Scheduler.Cycles += CPUTiming.JumpCycles(33938352);
            ctx.R14 = 33939569u;
            PushActiveCall(33939568);
            Funcs.FUN_0205DBB0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939568)) return;
            L_0x0205E070:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939552, 4);
            ctx.R0 = Word(ctx.R13+8u);
            var tmp_159 = 0u;
            ctx.N = (int)tmp_159<0; ctx.Z = tmp_159==0; ctx.R1 = tmp_159;
            Scheduler.Cycles += CPUTiming.JumpCycles(34336632);
            ctx.R14 = 33939577u;
            PushActiveCall(33939576);
            Funcs.FUN_020BEF78(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939576)) return;
            L_0x0205E078:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939552, 4)+CPUTiming.FetchCycles(33939584, 9);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939900);
            // Stores 33707 directly at record+28, not the 33775 held at sp+16, and sets bit 6 of
            // record+256.
            ctx.R1 = 33707u;
            ctx.R0 = Word(ctx.R13+8u);
            ctx.R2 = 1u;
            Memory.Write16(ctx.R0+28, (ushort)ctx.R1);
            ctx.R1 = Word(ctx.R0+ctx.R6);
            ctx.R0 = 64u;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = Word(ctx.R13+8u);
            Memory.Write32(ctx.R0+ctx.R6, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939904);
            ctx.R0 = 35242104u;
            // R2 becomes 1 when the halfword at 35242104+30 is zero and 0 otherwise. R3 keeps the
            // halfword for the branch after the store.
            ctx.R3 = Halfword(ctx.R0+30);
            var tmp_160 = ctx.R3;
            if ((ctx.Z = tmp_160 == 0)) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33939604);
                goto L_0x0205E094;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33939584, 1);
            ctx.R2 = 0u;
            L_0x0205E094:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939584, 6)+CPUTiming.FetchCycles(33939616, 3);
            // Clears bits 11 to 14 of record+256 and ORs in R2 << 28 >> 17, which is bit 11
            // (0x800) when R2 = 1 and nothing when R2 = 0. Example: word 0x7840 with R2 = 1
            // becomes 0x0040 | 0x0800 = 0x0840.
            ctx.R1 = Word(ctx.R5+ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939908);
            ctx.R0 = 4294936575u;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R1 = ctx.R2 << 28;
            ctx.R1 = ctx.R1 >> 17;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R5+ctx.R6, ctx.R0);
            // A nonzero halfword repeats the FUN_0205B030 / FUN_0205BE10 steps with the buffer at
            // sp+96, the 598-byte record for R7 and the word at sp+40. Zero goes to L_0x0205E0CC
            // with the word at 34601356+48 and R2 = 0.
            var tmp_161 = ctx.R3;
            if ((ctx.Z = tmp_161 == 0)) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33939660);
                goto L_0x0205E0CC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33939616, 9);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939912);
            ctx.R1 = 598u;
            ctx.R2 = ctx.R7;
            ctx.R2 = ctx.R1 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939916);
            ctx.R1 = 35265420u;
            ctx.R0 = ctx.R13+96u;
            var tmp_162 = ctx.R1;
            var tmp_163 = ctx.R2;
            var tmp_164 = (uint)(tmp_162+tmp_163);
            ctx.N = (int)tmp_164<0; ctx.Z = tmp_164==0; ctx.C = tmp_164 < tmp_162; ctx.V = (int)((tmp_162^tmp_164) & (tmp_163^tmp_164)) < 0;
            ctx.R1 = tmp_164;
            ctx.R1 = Halfword(ctx.R1+20);
            Scheduler.Cycles += CPUTiming.JumpCycles(33927216);
            ctx.R14 = 33939641u;
            PushActiveCall(33939640);
            Funcs.FUN_0205B030(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939640)) return;
            L_0x0205E0B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939616, 4)+CPUTiming.FetchCycles(33939648, 2);
            ctx.R0 = ctx.R13+128u;
            // sp+128+18 is sp+146, offset 50 of the sp+96 buffer, the same offset read from the
            // sp+44 buffer in the first refresh loop.
            ctx.R0 = Memory.Read8(ctx.R0+18);
            ctx.R1 = ctx.R13+40u;
            var tmp_165 = 0u;
            ctx.N = (int)tmp_165<0; ctx.Z = tmp_165==0; ctx.R2 = tmp_165;
            Scheduler.Cycles += CPUTiming.JumpCycles(33930768);
            ctx.R14 = 33939653u;
            PushActiveCall(33939652);
            Funcs.FUN_0205BE10(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939652)) return;
            L_0x0205E0C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939648, 4);
            ctx.R1 = ctx.R0;
            var tmp_166 = ctx.R5;
            var tmp_167 = (uint)0;
            var tmp_168 = (uint)(tmp_166+tmp_167);
            ctx.N = (int)tmp_168<0; ctx.Z = tmp_168==0; ctx.C = tmp_168 < tmp_166; ctx.V = (int)((tmp_166^tmp_168) & (tmp_167^tmp_168)) < 0;
            ctx.R0 = tmp_168;
            ctx.R2 = Word(ctx.R13+40u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33939668);
            goto L_0x0205E0D4;
            L_0x0205E0CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939648, 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939920);
            ctx.R1 = 34601356u;
            var tmp_169 = ctx.R5;
            var tmp_170 = (uint)0;
            var tmp_171 = (uint)(tmp_169+tmp_170);
            ctx.C = tmp_171 < tmp_169; ctx.V = (int)((tmp_169^tmp_171) & (tmp_170^tmp_171)) < 0;
            ctx.R0 = tmp_171;
            ctx.R1 = Word(ctx.R1+48);
            var tmp_172 = 0u;
            ctx.N = (int)tmp_172<0; ctx.Z = tmp_172==0; ctx.R2 = tmp_172;
            L_0x0205E0D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939648, 2);
            // Both branches reach FUN_0205D78C with R0 = the record for R4.
            Scheduler.Cycles += CPUTiming.JumpCycles(33937292);
            ctx.R14 = 33939673u;
            PushActiveCall(33939672);
            Funcs.FUN_0205D78C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939672)) return;
            L_0x0205E0D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939648, 3);
            var tmp_173 = ctx.R4;
            var tmp_174 = (uint)0;
            var tmp_175 = (uint)(tmp_173+tmp_174);
            ctx.N = (int)tmp_175<0; ctx.Z = tmp_175==0; ctx.C = tmp_175 < tmp_173; ctx.V = (int)((tmp_173^tmp_175) & (tmp_174^tmp_175)) < 0;
            ctx.R0 = tmp_175;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036);
            ctx.R14 = 33939679u;
            PushActiveCall(33939678);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939678)) return;
            L_0x0205E0DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939648, 1)+CPUTiming.FetchCycles(33939680, 14);
            // Indirect call on the object saved at sp+12. R0 = object, R1 = 35243404 + 132·R4, and
            // R2 = 35242808 + 20·idx + 4 for a fresh mapped index.
            ctx.R3 = ctx.R0;
            ctx.R1 = 132u;
            ctx.R2 = ctx.R4;
            ctx.R2 = ctx.R1 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939924);
            ctx.R1 = 35243404u;
            ctx.R0 = Word(ctx.R13+12u);
            ctx.R1 = ctx.R1+ctx.R2;
            ctx.R2 = 20u;
            ctx.R2 = ctx.R3 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939928);
            ctx.R3 = 35242808u;
            ctx.R2 = ctx.R3+ctx.R2;
            ctx.R3 = Word(ctx.R0);
            var tmp_176 = ctx.R2;
            var tmp_177 = 4u;
            var tmp_178 = (uint)(tmp_176+tmp_177);
            ctx.N = (int)tmp_178<0; ctx.Z = tmp_178==0; ctx.C = tmp_178 < tmp_176; ctx.V = (int)((tmp_176^tmp_178) & (tmp_177^tmp_178)) < 0;
            ctx.R2 = tmp_178;
            // The target is the word at offset 48 of the table whose address is the object's first
            // word. JumpCycles takes the Thumb flag from bit 0 of that address, and LookupFunc
            // turns the address into the method to invoke.
            ctx.R3 = Word(ctx.R3+48);
            var call_target_var0 = ctx.R3;
            ctx.R14 = 33939709u;
            Scheduler.Cycles += CPUTiming.JumpCycles(call_target_var0, (call_target_var0 & 1) != 0);
            ctx.R14 = 33939709u;
            LookupFunc(call_target_var0).Invoke(ctx);
            // Indirect calls are not bracketed by PushActiveCall. After them, the same unwinding
            // check returns unless the runtime can resume at this address.
            if (IsUnwinding && !TryResumeAt(33939708)) return;
            L_0x0205E0FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939680, 2)+CPUTiming.FetchCycles(33939712, 3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939904);
            // Second call on the same object, through offset 52 of its table. R1 = 1 when the
            // halfword at 35242104+30 is zero and 0 otherwise; R0 is reloaded from sp+12.
            ctx.R0 = 35242104u;
            ctx.R1 = 1u;
            ctx.R0 = Halfword(ctx.R0+30);
            var tmp_179 = ctx.R0;
            var tmp_180 = 0u;
            var tmp_181 = (uint)(tmp_179-tmp_180);
            ctx.N = (int)tmp_181<0; ctx.Z = tmp_181==0; ctx.C = tmp_179 >= tmp_180; ctx.V = (int)((tmp_179^tmp_180) & (tmp_179^tmp_181)) < 0;
            if (ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33939720);
                goto L_0x0205E108;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33939712, 1);
            var tmp_182 = 0u;
            ctx.N = (int)tmp_182<0; ctx.Z = tmp_182==0; ctx.R1 = tmp_182;
            L_0x0205E108:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939712, 4);
            ctx.R0 = Word(ctx.R13+12u);
            ctx.R2 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R2+52);
            var call_target_var1 = ctx.R2;
            ctx.R14 = 33939729u;
            Scheduler.Cycles += CPUTiming.JumpCycles(call_target_var1, (call_target_var1 & 1) != 0);
            ctx.R14 = 33939729u;
            LookupFunc(call_target_var1).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(33939728)) return;
            L_0x0205E110:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939712, 3);
            var tmp_183 = ctx.R4;
            var tmp_184 = (uint)0;
            var tmp_185 = (uint)(tmp_183+tmp_184);
            ctx.N = (int)tmp_185<0; ctx.Z = tmp_185==0; ctx.C = tmp_185 < tmp_183; ctx.V = (int)((tmp_183^tmp_185) & (tmp_184^tmp_185)) < 0;
            ctx.R0 = tmp_185;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036);
            ctx.R14 = 33939735u;
            PushActiveCall(33939734);
            Funcs.FUN_0205D68C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939734)) return;
            L_0x0205E116:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939712, 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939932);
            ctx.R1 = 35242200u;
            // Stores R7's low byte at 35242200 plus a fresh mapped index. This is the table that
            // the first refresh loop filled with 0xFF.
            Memory.Write8(ctx.R1+ctx.R0, (byte)ctx.R7);
            L_0x0205E11A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939712, 3)+CPUTiming.FetchCycles(33939744, 7);
            // Common tail of the three nonnegative paths. It recomputes R5 as the record for R4,
            // because the L_0x0205E048 path's calls do not keep it, and calls FUN_0205DBE4 with
            // record+68 and 0.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R4+ctx.R0;
            ctx.R1 = ctx.R0 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939896);
            ctx.R0 = 35244460u;
            ctx.R5 = ctx.R0+ctx.R1;
            ctx.R0 = ctx.R5;
            var tmp_186 = ctx.R0;
            var tmp_187 = 68u;
            var tmp_188 = (uint)(tmp_186+tmp_187);
            ctx.C = tmp_188 < tmp_186; ctx.V = (int)((tmp_186^tmp_188) & (tmp_187^tmp_188)) < 0;
            ctx.R0 = tmp_188;
            var tmp_189 = 0u;
            ctx.N = (int)tmp_189<0; ctx.Z = tmp_189==0; ctx.R1 = tmp_189;
            Scheduler.Cycles += CPUTiming.JumpCycles(33938404);
            ctx.R14 = 33939759u;
            PushActiveCall(33939758);
            Funcs.FUN_0205DBE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939758)) return;
            L_0x0205E12E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939744, 5);
            var tmp_190 = ctx.R5;
            var tmp_191 = (uint)0;
            var tmp_192 = (uint)(tmp_190+tmp_191);
            ctx.C = tmp_192 < tmp_190; ctx.V = (int)((tmp_190^tmp_192) & (tmp_191^tmp_192)) < 0;
            ctx.R0 = tmp_192;
            ctx.R2 = Word(ctx.R0);
            var tmp_193 = 1u;
            ctx.N = (int)tmp_193<0; ctx.Z = tmp_193==0; ctx.R1 = tmp_193;
            // Indirect call through offset 16 of the table at the record's first word, with R0 =
            // record and R1 = 1.
            ctx.R2 = Word(ctx.R2+16);
            var call_target_var2 = ctx.R2;
            ctx.R14 = 33939769u;
            Scheduler.Cycles += CPUTiming.JumpCycles(call_target_var2, (call_target_var2 & 1) != 0);
            ctx.R14 = 33939769u;
            LookupFunc(call_target_var2).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(33939768)) return;
            L_0x0205E138:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939744, 4)+CPUTiming.FetchCycles(33939776, 4);
            // Sets bit 1 of the halfword at record+36, then passes record+68 to FUN_0205D8F0
            // before going to the loop step.
            ctx.R1 = Halfword(ctx.R5+36);
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R5+36, (ushort)ctx.R0);
            ctx.R5 = ctx.R5+68u;
            var tmp_194 = ctx.R5;
            var tmp_195 = (uint)0;
            var tmp_196 = (uint)(tmp_194+tmp_195);
            ctx.N = (int)tmp_196<0; ctx.Z = tmp_196==0; ctx.C = tmp_196 < tmp_194; ctx.V = (int)((tmp_194^tmp_196) & (tmp_195^tmp_196)) < 0;
            ctx.R0 = tmp_196;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937648);
            ctx.R14 = 33939785u;
            PushActiveCall(33939784);
            Funcs.FUN_0205D8F0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939784)) return;
            L_0x0205E148:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939776, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33939868);
            goto L_0x0205E19C;
            L_0x0205E14A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939776, 11)+CPUTiming.FetchCycles(33939808, 8);
            // Negative-index path. It clears bit 6 of record+256 using the 64 at sp+24, then calls
            // FUN_0205DBB0 with record+68, 35243404 + 132·R4 and 0.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R4+ctx.R0;
            ctx.R1 = ctx.R0 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939896);
            ctx.R0 = 35244460u;
            ctx.R2 = ctx.R4;
            ctx.R5 = ctx.R0+ctx.R1;
            ctx.R1 = Word(ctx.R5+ctx.R6);
            ctx.R0 = Word(ctx.R13+24u);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write32(ctx.R5+ctx.R6, ctx.R1);
            ctx.R1 = 132u;
            ctx.R2 = ctx.R1 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939924);
            ctx.R1 = 35243404u;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R1+ctx.R2;
            var tmp_197 = ctx.R0;
            var tmp_198 = 68u;
            var tmp_199 = (uint)(tmp_197+tmp_198);
            ctx.C = tmp_199 < tmp_197; ctx.V = (int)((tmp_197^tmp_199) & (tmp_198^tmp_199)) < 0;
            ctx.R0 = tmp_199;
            var tmp_200 = 0u;
            ctx.N = (int)tmp_200<0; ctx.Z = tmp_200==0; ctx.R2 = tmp_200;
            Scheduler.Cycles += CPUTiming.JumpCycles(33938352);
            ctx.R14 = 33939825u;
            PushActiveCall(33939824);
            Funcs.FUN_0205DBB0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939824)) return;
            L_0x0205E170:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939808, 4);
            var tmp_201 = ctx.R5;
            var tmp_202 = (uint)0;
            var tmp_203 = (uint)(tmp_201+tmp_202);
            ctx.C = tmp_203 < tmp_201; ctx.V = (int)((tmp_201^tmp_203) & (tmp_202^tmp_203)) < 0;
            ctx.R0 = tmp_203;
            var tmp_204 = 0u;
            ctx.N = (int)tmp_204<0; ctx.Z = tmp_204==0; ctx.R1 = tmp_204;
            // FUN_0205D8C8 and FUN_020BF094 both get the record and 0, where the nonnegative paths
            // passed table words.
            Scheduler.Cycles += CPUTiming.JumpCycles(33937608);
            ctx.R14 = 33939833u;
            PushActiveCall(33939832);
            Funcs.FUN_0205D8C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939832)) return;
            L_0x0205E178:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939808, 4);
            var tmp_205 = ctx.R5;
            var tmp_206 = (uint)0;
            var tmp_207 = (uint)(tmp_205+tmp_206);
            ctx.C = tmp_207 < tmp_205; ctx.V = (int)((tmp_205^tmp_207) & (tmp_206^tmp_207)) < 0;
            ctx.R0 = tmp_207;
            var tmp_208 = 0u;
            ctx.N = (int)tmp_208<0; ctx.Z = tmp_208==0; ctx.R1 = tmp_208;
            Scheduler.Cycles += CPUTiming.JumpCycles(34336916);
            ctx.R14 = 33939841u;
            PushActiveCall(33939840);
            Funcs.FUN_020BF094(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939840)) return;
            L_0x0205E180:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939840, 8);
            ctx.R1 = Word(ctx.R5+ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33939908);
            // Clears bits 11 to 14 of record+256 again, then calls FUN_020BEF78 with the record
            // and 1 and FUN_02035FD8 with the record and 0.
            ctx.R0 = 4294936575u;
            ctx.R0 = ctx.R0 & ctx.R1;
            Memory.Write32(ctx.R5+ctx.R6, ctx.R0);
            var tmp_209 = ctx.R5;
            var tmp_210 = (uint)0;
            var tmp_211 = (uint)(tmp_209+tmp_210);
            ctx.C = tmp_211 < tmp_209; ctx.V = (int)((tmp_209^tmp_211) & (tmp_210^tmp_211)) < 0;
            ctx.R0 = tmp_211;
            var tmp_212 = 1u;
            ctx.N = (int)tmp_212<0; ctx.Z = tmp_212==0; ctx.R1 = tmp_212;
            Scheduler.Cycles += CPUTiming.JumpCycles(34336632);
            ctx.R14 = 33939857u;
            PushActiveCall(33939856);
            Funcs.FUN_020BEF78(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939856)) return;
            L_0x0205E190:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939840, 4);
            var tmp_213 = ctx.R5;
            var tmp_214 = (uint)0;
            var tmp_215 = (uint)(tmp_213+tmp_214);
            ctx.C = tmp_215 < tmp_213; ctx.V = (int)((tmp_213^tmp_215) & (tmp_214^tmp_215)) < 0;
            ctx.R0 = tmp_215;
            var tmp_216 = 0u;
            ctx.N = (int)tmp_216<0; ctx.Z = tmp_216==0; ctx.R1 = tmp_216;
            Scheduler.Cycles += CPUTiming.JumpCycles(33775576);
            ctx.R14 = 33939865u;
            PushActiveCall(33939864);
            Funcs.FUN_02035FD8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939864)) return;
            L_0x0205E198:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939840, 2);
            // Stores 33775 from sp+16 at record+28. This path skips the common tail, so
            // FUN_0205DBE4, the offset-16 call and FUN_0205D8F0 do not run for this record.
            ctx.R0 = Word(ctx.R13+16u);
            Memory.Write16(ctx.R5+28, (ushort)ctx.R0);
            L_0x0205E19C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939840, 2)+CPUTiming.FetchCycles(33939872, 1);
            // Loop step. The signed compare with 4 ends after R4 = 3, and FUN_02060A7C is then
            // called with R0 = 1 before the epilogue.
            ctx.R4 = ctx.R4+1u;
            var tmp_217 = ctx.R4;
            var tmp_218 = 4u;
            var tmp_219 = (uint)(tmp_217-tmp_218);
            ctx.N = (int)tmp_219<0; ctx.C = tmp_217 >= tmp_218; ctx.V = (int)((tmp_217^tmp_218) & (tmp_217^tmp_219)) < 0;
            if (ctx.N == ctx.V) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33939876);
                goto L_0x0205E1A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33939872, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33939158);
            goto L_0x0205DED6;
            L_0x0205E1A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33939872, 3);
            var tmp_220 = 1u;
            ctx.N = (int)tmp_220<0; ctx.Z = tmp_220==0; ctx.R0 = tmp_220;
            Scheduler.Cycles += CPUTiming.JumpCycles(33950332);
            ctx.R14 = 33939883u;
            PushActiveCall(33939882);
            Funcs.FUN_02060A7C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33939882)) return;
            L_0x0205E1AA:
            bool popCallerPC;
            // Epilogue. It drops the 148-byte frame, reloads R4–R7 and the saved return word from
            // the 20 bytes pushed at entry, and charges a jump to that word.
            uint pop_value_var0;
            do {
            Scheduler.Cycles += 1+CPUTiming.FetchCycles(33939872, 2);
            ctx.R13 = ctx.R13+148u;
            var temp_sp_var2 = ctx.R13;
            var pop_temp_var0 = temp_sp_var2;
            ctx.R4 = Memory.Read32(pop_temp_var0);
            ctx.R5 = Memory.Read32(pop_temp_var0+4u);
            ctx.R6 = Memory.Read32(pop_temp_var0+8u);
            ctx.R7 = Memory.Read32(pop_temp_var0+12u);
            pop_value_var0 = Memory.Read32(pop_temp_var0+16u);
            // The cycle charge is reduced by the saving CPUTiming reports for five sequential word
            // loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_temp_var0, 5, false);
            ctx.R13 = temp_sp_var2+20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop_value_var0, (pop_value_var0 & 1) != 0);
            // A popped return word equal to funcAddr, ignoring bit 0, is a plain return. It leaves
            // the loop with popCallerPC false, and the CPSR update follows.
            if ((pop_value_var0 & 0xFFFFFFFE) == funcAddr) 
            {
                popCallerPC = false;
                break;
            }
            // Any other popped word is treated as a jump target. One of this function's known
            // labels is entered directly, and the code there runs again down to this epilogue.
            switch (pop_value_var0 & 0xFFFFFFFE) 
            {
                case 33938640:
                    goto L_0x0205DCD0;
                case 33938642:
                    goto L_0x0205DCD2;
                case 33938658:
                    goto L_0x0205DCE2;
                case 33938706:
                    goto L_0x0205DD12;
                case 33938718:
                    goto L_0x0205DD1E;
                case 33938776:
                    goto L_0x0205DD58;
                case 33938788:
                    goto L_0x0205DD64;
                case 33938814:
                    goto L_0x0205DD7E;
                case 33938832:
                    goto L_0x0205DD90;
                case 33938848:
                    goto L_0x0205DDA0;
                case 33938850:
                    goto L_0x0205DDA2;
                case 33938882:
                    goto L_0x0205DDC2;
                case 33938884:
                    goto L_0x0205DDC4;
                case 33938890:
                    goto L_0x0205DDCA;
                case 33938998:
                    goto L_0x0205DE36;
                case 33939016:
                    goto L_0x0205DE48;
                case 33939086:
                    goto L_0x0205DE8E;
                case 33939120:
                    goto L_0x0205DEB0;
                case 33939124:
                    goto L_0x0205DEB4;
                case 33939158:
                    goto L_0x0205DED6;
                case 33939174:
                    goto L_0x0205DEE6;
                case 33939340:
                    goto L_0x0205DF8C;
                case 33939364:
                    goto L_0x0205DFA4;
                case 33939512:
                    goto L_0x0205E038;
                case 33939528:
                    goto L_0x0205E048;
                case 33939604:
                    goto L_0x0205E094;
                case 33939660:
                    goto L_0x0205E0CC;
                case 33939668:
                    goto L_0x0205E0D4;
                case 33939708:
                    goto L_0x0205E0FC;
                case 33939720:
                    goto L_0x0205E108;
                case 33939728:
                    goto L_0x0205E110;
                case 33939738:
                    goto L_0x0205E11A;
                case 33939768:
                    goto L_0x0205E138;
                case 33939786:
                    goto L_0x0205E14A;
                case 33939868:
                    goto L_0x0205E19C;
                case 33939876:
                    goto L_0x0205E1A4;
                case 33939882:
                    goto L_0x0205E1AA;
                default:
                    // Targets outside 0x0205DCBA..0x0205E1DF go through IndirectJump and then
                    // TailJump with the R14 value read before it, and execution continues at the
                    // CPSR update. An in-range address with no label throws JumpError naming this
                    // function and the epilogue address.
                    if ((pop_value_var0 & 0xFFFFFFFE) < 0x0205DCBA || (pop_value_var0 & 0xFFFFFFFE) > 0x0205E1DF) 
                    {
                        var target_temp_var0 = ctx.R14;
                        IndirectJump(ctx, pop_value_var0);
                        TailJump(ctx, target_temp_var0, funcAddr);
                        goto ContinueAt33939884;
                    }
                    throw JumpError("FUN_0205DCB8", 33939884u, pop_value_var0);
            }
            } while (!popCallerPC);
            // Clears CPSR bit 5, the ARM Thumb state bit, and copies bit 0 of the popped word into
            // it. A return word with bit 0 set, like the R14 values written before each call here,
            // leaves Thumb state on.
            ContinueAt33939884:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((pop_value_var0 & 1) << 5), 0xFF);
        }
    }
}
