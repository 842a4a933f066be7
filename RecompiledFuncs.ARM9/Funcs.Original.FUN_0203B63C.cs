/*
 * Runs the Thumb routine at guest address 0x0203B63C against the emulated CPU state in ctx,
 * charging cycle costs to the scheduler as it goes. It saves R3–R7 and the return address and
 * builds a 40-byte stack frame. It fills a four-word block from its argument and the result of
 * FUN_020A532C, then queries FUN_02032D04 twice for two byte values that it passes to a method
 * read from a table of function addresses. If that call and a second table call yield an object,
 * it scans 15 table entries of 320 bytes each. It calls FUN_020A4490 with 0 for the first entry
 * that passes FUN_0205E9AC, a flag bit and two difference limits, and with 1 otherwise; resume
 * tags and an address switch let control re-enter at the label after any call.
 */
using LibRecomp;
using static NTRModern.ARM9.Memory;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in R0 and leaves its result in R0; bit 0 of the caller's R14 marks a
        /// Thumb return address.
        /// </summary>
        public static void FUN_0203B63C(RecompContext ctx)
        {
            // 33797692 is 0x0203B63C, the entry address of this routine.
            Recomp.NoteEntry(33797692);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return address against it to choose between a plain return and a jump.
            uint localReturnTag = ctx.R14 & ~1u;
            // On resume after an unwind, each check matches one call-site address and jumps to the
            // label just after that call, skipping the prologue, so the frame set up earlier must
            // still be on the guest stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33797702))
                {
                    goto Lcall_6D;
                }
                if (Recomp.TakePendingResume(33797722))
                {
                    goto Lcall_a0;
                }
                if (Recomp.TakePendingResume(33797732))
                {
                    goto Lcall_ca;
                }
                if (Recomp.TakePendingResume(33797754))
                {
                    goto Lcall_fb;
                }
                if (Recomp.TakePendingResume(33797766))
                {
                    goto Ltail_1;
                }
                if (Recomp.TakePendingResume(33797792))
                {
                    goto Lblk_120;
                }
                if (Recomp.TakePendingResume(33797798))
                {
                    goto Lcall_126;
                }
                if (Recomp.TakePendingResume(33797840))
                {
                    goto Ltail_6;
                }
                if (Recomp.TakePendingResume(33797852))
                {
                    goto Lcall_15c;
                }
                if (Recomp.TakePendingResume(33797866))
                {
                    goto Lcall_1ab;
                }
                if (Recomp.TakePendingResume(33797870))
                {
                    goto L_0203b810;
                }
                if (Recomp.TakePendingResume(33797872))
                {
                    goto Lblk_f0;
                }
                if (Recomp.TakePendingResume(33797876))
                {
                    goto L_0203b81c;
                }
                if (Recomp.TakePendingResume(33797886))
                {
                    goto Lcall_1bf;
                }
            }
        // Fetch cycles are charged before NoteBlock, and pending events run once the counter
        // reaches NextEvent, before any of the block body executes.
        Lblk_01c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797664, 2, true) + CPUTiming.FetchCycles(33797696, 3, true);
            Recomp.NoteBlock(ctx, 33797692);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33797692);
            }
            // Stores R3–R7 and R14 as six words below SP, lowest register at the lowest address as
            // a push does; the SequentialSaving term adjusts the cost for the six consecutive
            // words.
            uint r13_024 = ctx.R13;
            uint t_025 = r13_024 - 24;
            Write32(t_025, (uint)ctx.R3);
            Write32(t_025 + 4, (uint)ctx.R4);
            Write32(t_025 + 8, (uint)ctx.R5);
            Write32(t_025 + 12, (uint)ctx.R6);
            Write32(t_025 + 16, (uint)ctx.R7);
            Write32(t_025 + 20, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_025, 6, true);
            ctx.R13 = r13_024 - 24;
            // Reserves 40 more bytes: SP+0..15 is the block passed to FUN_02032D04, SP+16..27
            // holds three words from the found object and SP+28..39 three words from the current
            // table entry.
            ctx.R13 = ctx.R13 - 40;
            // Adding 0 with flags acts as a flag-setting move, so R4 keeps the argument, and C and
            // V always come out clear.
            uint t0_027 = ctx.R0;
            uint t1_028 = 0;
            uint t3_029 = t0_027 + t1_028;
            ctx.N = (int)t3_029 < 0;
            ctx.Z = t3_029 == 0;
            ctx.C = t3_029 < t0_027;
            ctx.V = (int)((t0_027 ^ t3_029) & (t1_028 ^ t3_029)) < 0;
            ctx.R4 = t3_029;
            // R14 is the call-site address plus 1 so the callee returns in Thumb state; if the
            // callee unwinds and this routine cannot resume at that address, it returns at once.
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
            ctx.R14 = 33797703;
            Recomp.PushActiveCall(33797702);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797702)) { return; }
        Lcall_6D:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797696, 10, true);
            // R6 keeps SP as the block base; FUN_020A532C's result goes to SP+0 and SP+8, and the
            // argument to SP+4 and SP+12, where SP+4 is read back later for FUN_020A4490.
            ctx.R6 = ctx.R13;
            Write32(ctx.R13 + 8, (uint)ctx.R0);
            Write32(ctx.R13, (uint)ctx.R0);
            uint t0_116 = ctx.R6;
            uint t1_117 = 0;
            uint t3_118 = t0_116 + t1_117;
            ctx.C = t3_118 < t0_116;
            ctx.V = (int)((t0_116 ^ t3_118) & (t1_117 ^ t3_118)) < 0;
            ctx.R0 = t3_118;
            // Both queries take the block address in R0, with 0 here and 1 next in R1; R4 cleared
            // to 0 here also becomes the starting loop index.
            ctx.R1 = 0;
            Write32(ctx.R13 + 12, (uint)ctx.R4);
            Write32(ctx.R13 + 4, (uint)ctx.R4);
            uint t1_119 = 0;
            ctx.N = (int)t1_119 < 0;
            ctx.Z = t1_119 == 0;
            ctx.R4 = t1_119;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
            ctx.R14 = 33797723;
            Recomp.PushActiveCall(33797722);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797722)) { return; }
        Lcall_a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797696, 3, true) + CPUTiming.FetchCycles(33797728, 2, true);
            // The first query result is kept in R5 until both bytes are extracted.
            ctx.R5 = ctx.R0;
            uint t0_124 = ctx.R6;
            uint t1_125 = 0;
            uint t3_126 = t0_124 + t1_125;
            ctx.C = t3_126 < t0_124;
            ctx.V = (int)((t0_124 ^ t3_126) & (t1_125 ^ t3_126)) < 0;
            ctx.R0 = t3_126;
            uint t1_127 = 1;
            ctx.N = (int)t1_127 < 0;
            ctx.Z = t1_127 == 0;
            ctx.R1 = t1_127;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
            ctx.R14 = 33797733;
            Recomp.PushActiveCall(33797732);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797732)) { return; }
        Lcall_ca:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797728, 11, true);
            uint t0_128 = ctx.R0;
            uint t1_129 = 0;
            uint t3_130 = t0_128 + t1_129;
            ctx.V = (int)((t0_128 ^ t3_130) & (t1_129 ^ t3_130)) < 0;
            ctx.R3 = t3_130;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33797892);
            // R6 becomes a fixed address holding a pointer to an object; that object's first word
            // points to a table of function addresses, and +44 selects its twelfth entry.
            ctx.R6 = 35242192;
            // Shifting left 24 and then logically right 24 keeps only the low byte, for example
            // 0x1234 becomes 0x34; C is taken from bit 23, the last bit shifted out.
            ctx.R2 = ctx.R5 << 24;
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R3 = ctx.R3 << 24;
            ctx.R5 = Loads.Word(ctx.R0);
            // The table method is called with the object in R0, 68 in R1 and the two bytes in R2
            // and R3.
            ctx.R1 = 68;
            ctx.R5 = Loads.Word(ctx.R5 + 44);
            ctx.R2 = ctx.R2 >> 24;
            uint r3_131 = ctx.R3 >> 24;
            ctx.N = (int)r3_131 < 0;
            ctx.Z = r3_131 == 0;
            ctx.C = (ctx.R3 & 8388608) != 0;
            ctx.R3 = r3_131;
            uint r5_134 = ctx.R5;
            ctx.R14 = 33797755;
            // The cost depends on the target and its Thumb bit, and LookupFunc maps the guest
            // address to a host method; unlike the direct calls, no active-call entry is pushed.
            Scheduler.Cycles += CPUTiming.JumpCycles(r5_134, (r5_134 & 1) != 0);
            ctx.R14 = 33797755;
            Recomp.LookupFunc(r5_134)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797754)) { return; }
        Lcall_fb:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797728, 2, true);
            // The result moves to R1 with flags; zero goes straight to the end path that calls
            // FUN_020A4490 with 1.
            uint t0_132 = ctx.R0;
            uint t1_133 = 0;
            uint t3_134 = t0_132 + t1_133;
            ctx.N = (int)t3_134 < 0;
            ctx.Z = t3_134 == 0;
            ctx.C = t3_134 < t0_132;
            ctx.V = (int)((t0_132 ^ t3_134) & (t1_133 ^ t3_134)) < 0;
            ctx.R1 = t3_134;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797876, true);
                goto L_0203b81c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33797728, 1, true) + CPUTiming.FetchCycles(33797760, 3, true);
            // The second table call, at +32 (the ninth entry), gets the same object in R0 and the
            // previous result in R1.
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 32);
            uint r2_137 = ctx.R2;
            ctx.R14 = 33797767;
            Scheduler.Cycles += CPUTiming.JumpCycles(r2_137, (r2_137 & 1) != 0);
            ctx.R14 = 33797767;
            Recomp.LookupFunc(r2_137)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797766)) { return; }
        Ltail_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797760, 2, true);
            // A zero result also takes the end path.
            uint t0_135 = ctx.R0;
            uint t1_136 = 0;
            uint t3_137 = t0_135 - t1_136;
            ctx.Z = t3_137 == 0;
            ctx.C = t0_135 >= t1_136;
            ctx.V = (int)((t0_135 ^ t1_136) & (t0_135 ^ t3_137)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797876, true);
                goto L_0203b81c;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33797760, 11, true);
            // Copies three words from result+4 to SP+16..27, two through a paired load and store
            // and the third singly; R5 then takes the third word for the second difference check.
            ctx.R3 = ctx.R0 + 4;
            uint r3_140 = ctx.R3;
            ctx.R0 = Read32(r3_140);
            ctx.R1 = Read32(r3_140 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r3_140, 2, false);
            ctx.R3 = r3_140 + 8;
            ctx.R2 = ctx.R13 + 16;
            uint r2_141 = ctx.R2;
            Write32(r2_141, (uint)ctx.R0);
            Write32(r2_141 + 4, (uint)ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_141, 2, true);
            ctx.R2 = r2_141 + 8;
            ctx.R0 = Loads.Word(ctx.R3);
            // R7 = 125 << 6 = 8000, the limit for the first difference; R6 now holds the base
            // address of the 15-entry table.
            ctx.R7 = 125;
            Write32(ctx.R2, (uint)ctx.R0);
            ctx.R5 = Loads.Word(ctx.R13 + 24);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33797896);
            ctx.R6 = 35245740;
            ctx.R7 = ctx.R7 << 6;
            // Enters the loop at its test with R4 still 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(33797872, true);
            goto Lblk_f0;
        // The loop head is a block boundary, so every iteration charges fetch cycles and lets
        // pending events run.
        Lblk_120:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797792, 3, true);
            Recomp.NoteBlock(ctx, 33797792);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33797792);
            }
            // FUN_0205E9AC is called with the index; a zero result skips this entry.
            uint t0_155 = ctx.R4;
            uint t1_156 = 0;
            uint t3_157 = t0_155 + t1_156;
            ctx.N = (int)t3_157 < 0;
            ctx.Z = t3_157 == 0;
            ctx.C = t3_157 < t0_155;
            ctx.V = (int)((t0_155 ^ t3_157) & (t1_156 ^ t3_157)) < 0;
            ctx.R0 = t3_157;
            Scheduler.Cycles += CPUTiming.JumpCycles(33941932, true);
            ctx.R14 = 33797799;
            Recomp.PushActiveCall(33797798);
            Funcs.FUN_0205E9AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797798)) { return; }
        Lcall_126:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797792, 2, true);
            uint t0_158 = ctx.R0;
            ctx.Z = t0_158 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797870, true);
                goto L_0203b810;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33797792, 8, true);
            // Entry address is R6 + R4*320, computed as (R4 + R4*4) << 6; for R4 = 2 this gives 2
            // + 8 = 10, then 10 << 6 = 640.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R0 = ctx.R0 << 6;
            ctx.R3 = ctx.R6 + ctx.R0;
            // Shifting the halfword at entry+36 left 30 and right 31 isolates bit 1: 0x0006 yields
            // 1 and 0x0005 yields 0; a clear bit skips the entry.
            ctx.R0 = Loads.Halfword(ctx.R3 + 36);
            ctx.R0 = ctx.R0 << 30;
            uint r0_160 = ctx.R0 >> 31;
            ctx.Z = r0_160 == 0;
            ctx.R0 = r0_160;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797870, true);
                goto L_0203b810;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33797792, 3, true) + CPUTiming.FetchCycles(33797824, 8, true);
            // Copies three words from entry+116 to SP+28..39, using the same paired-then-single
            // pattern as above.
            ctx.R3 = ctx.R3 + 116;
            uint r3_159 = ctx.R3;
            ctx.R0 = Read32(r3_159);
            ctx.R1 = Read32(r3_159 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r3_159, 2, false);
            ctx.R3 = r3_159 + 8;
            ctx.R2 = ctx.R13 + 28;
            uint r2_167 = ctx.R2;
            Write32(r2_167, (uint)ctx.R0);
            Write32(r2_167 + 4, (uint)ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_167, 2, true);
            ctx.R2 = r2_167 + 8;
            ctx.R0 = Loads.Word(ctx.R3);
            // The first word of the object's triple minus the first word of the entry's triple is
            // passed to FUN_0200DFC0.
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            Write32(ctx.R2, (uint)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            uint t0_168 = ctx.R1;
            uint t1_169 = ctx.R0;
            uint t3_170 = t0_168 - t1_169;
            ctx.N = (int)t3_170 < 0;
            ctx.Z = t3_170 == 0;
            ctx.C = t0_168 >= t1_169;
            ctx.V = (int)((t0_168 ^ t1_169) & (t0_168 ^ t3_170)) < 0;
            ctx.R0 = t3_170;
            Scheduler.Cycles += CPUTiming.JumpCycles(33611712, true);
            ctx.R14 = 33797841;
            Recomp.PushActiveCall(33797840);
            Funcs.FUN_0200DFC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797840)) { return; }
        Ltail_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797824, 2, true);
            // N equal to V is a signed greater-or-equal test, so a result of 8000 or more skips
            // the entry while 7999 passes; Z is not needed for this condition.
            uint t0_173 = ctx.R0;
            uint t1_174 = ctx.R7;
            uint t3_175 = t0_173 - t1_174;
            ctx.N = (int)t3_175 < 0;
            ctx.V = (int)((t0_173 ^ t1_174) & (t0_173 ^ t3_175)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797870, true);
                goto L_0203b810;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33797824, 4, true);
            // Same check on the third words: R5 minus the word at SP+36.
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            uint t0_179 = ctx.R5;
            uint t1_180 = ctx.R0;
            uint t3_181 = t0_179 - t1_180;
            ctx.N = (int)t3_181 < 0;
            ctx.Z = t3_181 == 0;
            ctx.C = t0_179 >= t1_180;
            ctx.V = (int)((t0_179 ^ t1_180) & (t0_179 ^ t3_181)) < 0;
            ctx.R0 = t3_181;
            Scheduler.Cycles += CPUTiming.JumpCycles(33611712, true);
            ctx.R14 = 33797853;
            Recomp.PushActiveCall(33797852);
            Funcs.FUN_0200DFC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797852)) { return; }
        Lcall_15c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797824, 2, true) + CPUTiming.FetchCycles(33797856, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33797900);
            // Limit 4098 with the same signed test: 4097 passes and 4098 skips the entry.
            ctx.R1 = 4098;
            uint t0_184 = ctx.R0;
            uint t1_185 = ctx.R1;
            uint t3_186 = t0_184 - t1_185;
            ctx.N = (int)t3_186 < 0;
            ctx.C = t0_184 >= t1_185;
            ctx.V = (int)((t0_184 ^ t1_185) & (t0_184 ^ t3_186)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797870, true);
                goto L_0203b810;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33797856, 4, true);
            // On a match, FUN_020A4490 gets the argument from SP+4 and 0, then R4 is set to 1 and
            // the end path's call is skipped.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            uint t1_187 = 0;
            ctx.N = (int)t1_187 < 0;
            ctx.Z = t1_187 == 0;
            ctx.R1 = t1_187;
            Scheduler.Cycles += CPUTiming.JumpCycles(34227344, true);
            ctx.R14 = 33797867;
            Recomp.PushActiveCall(33797866);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797866)) { return; }
        Lcall_1ab:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797856, 2, true);
            ctx.R4 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33797886, true);
            goto Lblk_1c8;
        // Skip path: advances the index and falls into the loop test.
        L_0203b810:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797856, 1, true);
            ctx.R4 = ctx.R4 + 1;
        Lblk_f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797856, 2, true);
            // N different from V is a signed less-than test, so the loop covers indexes 0 through
            // 14 and falls through at 15.
            uint t0_188 = ctx.R4;
            uint t1_189 = 15;
            uint t3_190 = t0_188 - t1_189;
            ctx.N = (int)t3_190 < 0;
            ctx.C = t0_188 >= t1_189;
            ctx.V = (int)((t0_188 ^ t1_189) & (t0_188 ^ t3_190)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33797792, true);
                goto Lblk_120;
            }
        L_0203b81c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33797856, 5, true);
            // Reached when either table call returned zero or no entry matched: FUN_020A4490 gets
            // the argument and 1, and R4 is set to 1.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = 1;
            uint t0_192 = 1;
            ctx.N = (int)t0_192 < 0;
            ctx.Z = t0_192 == 0;
            ctx.R4 = t0_192;
            Scheduler.Cycles += CPUTiming.JumpCycles(34227344, true);
            ctx.R14 = 33797887;
            Recomp.PushActiveCall(33797886);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33797886)) { return; }
        Lcall_1bf:
        Lblk_1c8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33797856, 1, true) + CPUTiming.FetchCycles(33797888, 2, true);
            // The result in R0 is R4, which both paths into the epilogue set to 1; then the frame
            // is released and six words are popped, the last becoming the jump target rather than
            // R14.
            uint t0_194 = ctx.R4;
            uint t1_195 = 0;
            uint t3_196 = t0_194 + t1_195;
            ctx.N = (int)t3_196 < 0;
            ctx.Z = t3_196 == 0;
            ctx.C = t3_196 < t0_194;
            ctx.V = (int)((t0_194 ^ t3_196) & (t1_195 ^ t3_196)) < 0;
            ctx.R0 = t3_196;
            ctx.R13 = ctx.R13 + 40;
            uint r13_197 = ctx.R13;
            ctx.R3 = Read32(r13_197);
            ctx.R4 = Read32(r13_197 + 4);
            ctx.R5 = Read32(r13_197 + 8);
            ctx.R6 = Read32(r13_197 + 12);
            ctx.R7 = Read32(r13_197 + 16);
            uint r14_198 = Read32(r13_197 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_197, 6, false);
            ctx.R13 = r13_197 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_198, (r14_198 & 1) != 0);
            // When the target matches the caller's return address, Lret copies bit 0 of the target
            // into the CPSR T bit (0x20), so execution continues in Thumb or ARM state to match.
            if ((r14_198 & ~1u) == localReturnTag)
            {
                goto Lret;
            }
            // A target that equals one of this routine's labels continues at that label.
            switch (r14_198 & ~1u)
            {
                case 33797754:
                    goto Lcall_fb;
                case 33797766:
                    goto Ltail_1;
                case 33797792:
                    goto Lblk_120;
                case 33797870:
                    goto L_0203b810;
                case 33797872:
                    goto Lblk_f0;
                case 33797876:
                    goto L_0203b81c;
                case 33797886:
                    goto Lcall_1bf;
            }
            // Unsigned subtraction wraps addresses below the range to large values, so one compare
            // covers both bounds; any other target inside this routine has no label and throws.
            if ((r14_198 & ~1u) - 33797694u < 210u)
            {
                throw Recomp.JumpError("FUN_0203B63C", 33797890, r14_198);
            }
            // R14 is read before IndirectJump runs code outside this routine, and TailJump then
            // receives it together with the caller's return tag.
            uint r14_199 = ctx.R14;

            Recomp.IndirectJump(ctx, r14_198);
            Recomp.TailJump(ctx, r14_199, localReturnTag);
        Lret:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_198 & 1u) << 5), 0xff);
            return;
        }
    }
}
