/*
 * Emulates seven Thumb routines of the ARM9 program on a shared RecompContext, adding to Cycles as
 * they run and calling HandleEvents at block starts once Cycles reaches NextEvent. Each routine
 * first stores a fixed word at offset 0 of the block that r0 points to. FUN_02023900 and
 * FUN_02023974 then zero the words at offsets 4, 8 and 12, and the four routines between them pass
 * the same pointer on to one or two other routines. FUN_02023988 walks a chain reached through the
 * word at offset 8 and hands each link to FUN_02023320. Calls are wrapped in
 * PushActiveCall/PopActiveCall with labelled resume points, so an unwinding run can re-enter a
 * routine just after a call. Every return compares its branch target with the R14 seen on entry
 * before falling back to IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.Intrinsics.X86;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// size: 0x14
        /// </summary>
        public static void FUN_02023900(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202_3900);
            // Bit 0 of R14 only marks Thumb state, so it is masked off here and from the branch
            // target below; a caller returning to Thumb code 0x02001235 yields 0x02001234 on both
            // sides, and the two compare equal.
            var returnAddress900 = ctx.R14 & 0xFFFF_FFFE;
            // The fetch cost of the whole straight-line block is charged up front, before any of
            // its instructions run, so the event check just below sees the block's full cost.
            Cycles += CPUTiming.FetchCycles(0x0202_3900, 7, true);
            Recomp.NoteBlock(ctx, 0x0202_3900);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0202_3900);

            // 0202_3900 	ldr r1,[pc,#0xc] = 020FA90Ch
            {
                // The PC-relative literal is known when the code is generated, so only the timing
                // of the pool read at 0x02023910 is charged and R1 gets the value directly.
                Cycles += CPUTiming.ReadWordCycles(0x0202_3910);
                ctx.R1 = 0x020FA90C;
            }

            // 0202_3902 	str r1,[r0,#0x0]
            {
                var temp_0 = ctx.R1;
                Write32(ctx.R0 + 0x0, temp_0);
            }

            // 0202_3904 	movs r1,#0x0
            {
                // movs with zero always leaves N false and Z true; C and V are not touched, as
                // with the Thumb move-immediate.
                var temp_0 = 0;
                ctx.N = (temp_0 < 0);
                ctx.Z = (temp_0 == 0);
                ctx.R1 = (uint)temp_0;
            }

            // 0202_3906 	str r1,[r0,#0x4]
            {
                var temp_0 = ctx.R1;
                Write32(ctx.R0 + 0x4, temp_0);
            }

            // 0202_3908 	str r1,[r0,#0xc]
            {
                var temp_0 = ctx.R1;
                Write32(ctx.R0 + 0xC, temp_0);
            }

            // 0202_390A 	str r1,[r0,#0x8]
            {
                var temp_0 = ctx.R1;
                Write32(ctx.R0 + 0x8, temp_0);
            }

            // 0202_390C 	bx r14
            {
                // The branch target is taken from R14 as it stands now, which is the value
                // compared against the R14 captured on entry.
                var target_0 = ctx.R14;

                // The low bit of the target tells JumpCycles whether the destination is Thumb
                // code.
                Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 0b1) != 0);

                if ((target_0 & 0xFFFFFFFE) != returnAddress900)
                {
                    const uint sizeFunc_900 = 18;
                    // A target inside this routine's body cannot be reached by a separate call, so
                    // it is reported as an error. The range starts at 0x02023902, one instruction
                    // past the entry, and spans 18 bytes: 0x02023908 gives 6 < 18 and throws,
                    // while 0x02023900 lies below the range and goes on to IndirectJump.
                    if ((target_0 & 0xFFFFFFFE) >= 0x0202_3902 && (target_0 & 0xFFFFFFFE) - 0x0202_3902 < sizeFunc_900) throw Recomp.JumpError("FUN_02023900", 0x0202_390C, target_0);

                    // R14 is saved before IndirectJump, whose callee may change it, so that
                    // TailJump gets the value that was live at the jump.
                    var returnLR900 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_0);
                    Recomp.TailJump(ctx, returnLR900, returnAddress900);
                }
            }

            // Bit 5 of the CPSR is the Thumb state bit; it is cleared by the mask and set again
            // from bit 0 of the return address, so returning to 0x02001235 leaves the CPU in Thumb
            // state.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14  & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// size: 0x1C
        /// </summary>
        public static void FUN_02023914(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202_3914);
            var returnAddress914 = ctx.R14 & 0xFFFF_FFFE;
            // Each resume constant is the address of the instruction after a bl, here 0x02023920
            // after the 4-byte bl at 0x0202391C. It names where execution may be re-entered once
            // that call has been unwound.
            const uint _resume_06_0 = 0x0202_3920;
            const uint _resume_15_0 = 0x0202_3926;
            // When a resume is pending, entry skips the prologue and jumps to the matching label.
            // The stack frame and R4 must then already hold what they held when the call was made.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202_3920)) goto _resume_06_0;
                if (Recomp.TakePendingResume(0x0202_3926)) goto _resume_15_0;
            }
            Cycles += CPUTiming.FetchCycles(0x0202_3900, 6, true);
            Recomp.NoteBlock(ctx, 0x0202_3914);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0202_3914);

            // 0202_3914 	push {r4,r14}
            {
                const uint _temp_r13_0 = 8;

                // The push writes R4 at the lower address and R14 four bytes above it, matching
                // the ascending register order of a Thumb push, and lowers R13 by 8 only after
                // both stores.
                var baseAddress_0 = ctx.R13;
                var startAddress_0 = baseAddress_0 - _temp_r13_0;
                Write32(startAddress_0 + 0x0, ctx.R4);
                Write32(startAddress_0 + 0x4, ctx.R14);
                // SequentialSaving is subtracted because the second word of the multi-word store
                // costs less than a separate access.
                Cycles -= CPUTiming.SequentialSaving(startAddress_0, 2, true);

                ctx.R13 -= _temp_r13_0;
            }

            // 0202_3916 	ldr r1,[pc,#0x14] = 020FA8FCh
            {
                Cycles += CPUTiming.ReadWordCycles(0x0202_392C);
                ctx.R1 = 0x020FA8FC;
            }

            // 0202_3918 	adds r4,r0,#0x0
            {
                // Adding zero copies R0 into R4 and sets the flags from it. The sum equals the
                // input, so C is false, and V works out to false because temp_0 ^ temp_2 is 0; for
                // R0 = 0x80000000 the flags are N true, Z false, C false, V false.
                var temp_0 = ctx.R0;
                var temp_1 = 0x00000000u;
                var temp_2 = temp_0 + temp_1;
                ctx.N = ((int)temp_2 < 0);
                ctx.Z = (temp_2 == 0);
                ctx.C = temp_2 < temp_0;
                ctx.V = ((int)(~(temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0);
                ctx.R4 = temp_2;
            }

            // 0202_391A 	str r1,[r4,#0x0]
            {
                var temp_0 = ctx.R1;
                // The fixed word goes to offset 0 of the block; R4, not R0, is the base, and it
                // still holds the incoming pointer for use after the calls.
                Write32(ctx.R4 + 0x0, temp_0);
            }

            // 0202_391C 	bl FUN_0202318C
            {
                // The link value is the address of the next instruction with bit 0 set to mark
                // Thumb, so 0x02023920 becomes 0x02023921.
                var returnFuncLR920 = 0x0202_3921u;
                // Registering the resume address before the call lets an unwind from inside the
                // callee find this frame; PopActiveCall removes it again once the callee returns.
                Recomp.PushActiveCall(_resume_06_0);
                ctx.R14 = returnFuncLR920;
                Cycles += CPUTiming.JumpCycles(0x0202_318C, true);
                Funcs.FUN_0202318C(ctx);
                Recomp.PopActiveCall();
                // During an unwind this frame returns at once unless TryResumeAt names this call's
                // resume address; in that case it carries on at the label below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(_resume_06_0)) return;
            }

            // This label is reached either by falling through after the call or directly from the
            // pending-resume dispatch at entry, and the remaining block's fetch cost is charged
            // here in both cases.
            _resume_06_0:
            Cycles += CPUTiming.FetchCycles(0x0202_3920, 3, true);

            // 0202_3920 	adds r0,r4,#0x0
            {
                var temp_0 = ctx.R4;
                var temp_1 = 0x00000000u;
                var temp_2 = temp_0 + temp_1;
                ctx.N = ((int)temp_2 < 0);
                ctx.Z = (temp_2 == 0);
                ctx.C = temp_2 < temp_0;
                ctx.V = ((int)(~(temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0);
                ctx.R0 = temp_2;
            }

            // 0202_3922 	bl FUN_0205799C
            {
                var returnFuncLR926 = 0x0202_3927u;
                Recomp.PushActiveCall(_resume_15_0);
                ctx.R14 = returnFuncLR926;
                Cycles += CPUTiming.JumpCycles(0x0205_799C, true);
                // R0 is reloaded from R4 beforehand, so FUN_0205799C gets the same block pointer
                // whatever FUN_0202318C left in R0.
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(_resume_15_0)) return;
            }

            _resume_15_0:
            Cycles += 1 + CPUTiming.FetchCycles(0x0202_3920, 2, true);

            // 0202_3926 	adds r0,r4,#0x0
            {
                // The routine returns in R0 the value held in R4, which was copied from the
                // incoming R0.
                var temp_0 = ctx.R4;
                var temp_1 = 0x00000000u;
                var temp_2 = temp_0 + temp_1;
                ctx.N = ((int)temp_2 < 0);
                ctx.Z = (temp_2 == 0);
                ctx.C = temp_2 < temp_0;
                ctx.V = ((int)(~(temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0);
                ctx.R0 = temp_2;
            }

            // 0202_3928 	pop {r4,r15}
            ctx.R13 += 8;
            // R13 has already been raised by 8, so the two saved words sit at R13 - 8 and R13 - 4.
            Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2, false);
            ctx.R4 = Read32(ctx.R13 - 8);
            // The word stored from R14 by the push becomes the branch target, so the routine
            // returns through whatever the stack slot holds now.
            var target_0 = Read32(ctx.R13 - 4);

            Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 0b1) != 0);

            if ((target_0 & 0xFFFFFFFE) != returnAddress914)
            {
                const uint sizeFunc_914 = 26;
                // The body runs from 0x02023916 for 26 bytes up to 0x0202392F, which covers the
                // literal word at 0x0202392C; a popped target of 0x02023920 gives 10 < 26 and
                // throws.
                if ((target_0 & 0xFFFFFFFE) >= 0x0202_3916 && (target_0 & 0xFFFFFFFE) - 0x0202_3916 < sizeFunc_914) throw Recomp.JumpError("FUN_02023914", 0x0202_3928, target_0);

                var returnLR914 = ctx.R14;
                Recomp.IndirectJump(ctx, target_0);
                Recomp.TailJump(ctx, returnLR914, returnAddress914);
            }

            // Unlike the bx return of FUN_02023900, the Thumb bit here comes from the popped
            // target and not from R14.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((target_0  & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// size: 0x1C
        /// </summary>
        public static void FUN_02023930(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202_3930);
            var returnAddress930 = ctx.R14 & 0xFFFF_FFFE;
            const uint _resume_06_0 = 0x0202_393C;
            const uint _resume_15_0 = 0x0202_3942;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202_393C)) goto _resume_06_0;
                if (Recomp.TakePendingResume(0x0202_3942)) goto _resume_15_0;
            }
            Cycles += CPUTiming.FetchCycles(0x0202_3920, 6, true);
            Recomp.NoteBlock(ctx, 0x0202_3930);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0202_3930);

            // 0202_3930 	push {r4,r14}
            {
                const uint _temp_r13_0 = 8;

                var baseAddress_0 = ctx.R13;
                var startAddress_0 = baseAddress_0 - _temp_r13_0;
                Write32(startAddress_0 + 0x0, ctx.R4);
                Write32(startAddress_0 + 0x4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(startAddress_0, 2, true);

                ctx.R13 -= _temp_r13_0;
            }

            // 0202_3932 	ldr r1,[pc,#0x14] = 020FA90Ch
            {
                // Same layout as FUN_02023914, but with a different literal (0x020FA90C) stored at
                // offset 0 and with FUN_02023320 as the first callee.
                Cycles += CPUTiming.ReadWordCycles(0x0202_3948);
                ctx.R1 = 0x020FA90C;
            }

            // 0202_3934 	adds r4,r0,#0x0
            {
                var temp_0 = ctx.R0;
                var temp_1 = 0x00000000u;
                var temp_2 = temp_0 + temp_1;
                ctx.N = ((int)temp_2 < 0);
                ctx.Z = (temp_2 == 0);
                ctx.C = temp_2 < temp_0;
                ctx.V = ((int)(~(temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0);
                ctx.R4 = temp_2;
            }

            // 0202_3936 	str r1,[r4,#0x0]
            {
                var temp_0 = ctx.R1;
                Write32(ctx.R4 + 0x0, temp_0);
            }

            // 0202_3938 	bl FUN_02023320
            {
                var returnFuncLR93C = 0x0202_393Du;
                Recomp.PushActiveCall(_resume_06_0);
                ctx.R14 = returnFuncLR93C;
                Cycles += CPUTiming.JumpCycles(0x0202_3320, true);
                // R0 still equals R4 at this point, so FUN_02023320 receives the block pointer.
                Funcs.FUN_02023320(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(_resume_06_0)) return;
            }

            _resume_06_0:
            Cycles += CPUTiming.FetchCycles(0x0202_3920, 2, true) + CPUTiming.FetchCycles(0x0202_3940, 1, true);

            // 0202_393C 	adds r0,r4,#0x0
            {
                var temp_0 = ctx.R4;
                var temp_1 = 0x00000000u;
                var temp_2 = temp_0 + temp_1;
                ctx.N = ((int)temp_2 < 0);
                ctx.Z = (temp_2 == 0);
                ctx.C = temp_2 < temp_0;
                ctx.V = ((int)(~(temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0);
                ctx.R0 = temp_2;
            }

            // 0202_393E 	bl FUN_0205799C
            {
                var returnFuncLR942 = 0x0202_3943u;
                Recomp.PushActiveCall(_resume_15_0);
                ctx.R14 = returnFuncLR942;
                Cycles += CPUTiming.JumpCycles(0x0205_799C, true);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(_resume_15_0)) return;
            }

            _resume_15_0:
            Cycles += 1 + CPUTiming.FetchCycles(0x0202_3940, 2, true);

            // 0202_3942 	adds r0,r4,#0x0
            {
                var temp_0 = ctx.R4;
                var temp_1 = 0x00000000u;
                var temp_2 = temp_0 + temp_1;
                ctx.N = ((int)temp_2 < 0);
                ctx.Z = (temp_2 == 0);
                ctx.C = temp_2 < temp_0;
                ctx.V = ((int)(~(temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0);
                ctx.R0 = temp_2;
            }

            // 0202_3944 	pop {r4,r15}
            ctx.R13 += 8;
            Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2, false);
            ctx.R4 = Read32(ctx.R13 - 8);
            var target_0 = Read32(ctx.R13 - 4);

            Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 0b1) != 0);

            if ((target_0 & 0xFFFFFFFE) != returnAddress930)
            {
                const uint sizeFunc_930 = 26;
                // The body range is 0x02023932 to 0x0202394B; for example, 0x02023944 - 0x02023932
                // = 18 < 26 and throws.
                if ((target_0 & 0xFFFFFFFE) >= 0x0202_3932 && (target_0 & 0xFFFFFFFE) - 0x0202_3932 < sizeFunc_930) throw Recomp.JumpError("FUN_02023930", 0x0202_3944, target_0);

                var returnLR930 = ctx.R14;
                Recomp.IndirectJump(ctx, target_0);
                Recomp.TailJump(ctx, returnLR930, returnAddress930);
            }

            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((target_0  & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// size: 0x14
        /// </summary>
        public static void FUN_0202394C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202_394C);
            var returnAddress94C = ctx.R14 & 0xFFFF_FFFE;
            const uint _resume_06_0 = 0x0202_3958;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202_3958)) goto _resume_06_0;
            }
            Cycles += CPUTiming.FetchCycles(0x0202_3940, 6, true);
            Recomp.NoteBlock(ctx, 0x0202_394C);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0202_394C);

            // 0202_394C 	push {r4,r14}
            {
                const uint _temp_r13_0 = 8;

                var baseAddress_0 = ctx.R13;
                var startAddress_0 = baseAddress_0 - _temp_r13_0;
                Write32(startAddress_0 + 0x0, ctx.R4);
                Write32(startAddress_0 + 0x4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(startAddress_0, 2, true);

                ctx.R13 -= _temp_r13_0;
            }

            // 0202_394E 	ldr r1,[pc,#0xc] = 020FA8FCh
            {
                // This variant stores 0x020FA8FC, as FUN_02023914 does, but makes only the one
                // call to FUN_0202318C.
                Cycles += CPUTiming.ReadWordCycles(0x0202_395C);
                ctx.R1 = 0x020FA8FC;
            }

            // 0202_3950 	adds r4,r0,#0x0
            {
                var temp_0 = ctx.R0;
                var temp_1 = 0x00000000u;
                var temp_2 = temp_0 + temp_1;
                ctx.N = ((int)temp_2 < 0);
                ctx.Z = (temp_2 == 0);
                ctx.C = temp_2 < temp_0;
                ctx.V = ((int)(~(temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0);
                ctx.R4 = temp_2;
            }

            // 0202_3952 	str r1,[r4,#0x0]
            {
                var temp_0 = ctx.R1;
                Write32(ctx.R4 + 0x0, temp_0);
            }

            // 0202_3954 	bl FUN_0202318C
            {
                var returnFuncLR958 = 0x0202_3959u;
                Recomp.PushActiveCall(_resume_06_0);
                ctx.R14 = returnFuncLR958;
                Cycles += CPUTiming.JumpCycles(0x0202_318C, true);
                Funcs.FUN_0202318C(ctx);
                Recomp.PopActiveCall();
                // FUN_0202394C has only one resume point, so an unwind that does not target
                // 0x02023958 returns straight out of this frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(_resume_06_0)) return;
            }

            _resume_06_0:
            Cycles += 1 + CPUTiming.FetchCycles(0x0202_3940, 2, true);

            // 0202_3958 	adds r0,r4,#0x0
            {
                var temp_0 = ctx.R4;
                var temp_1 = 0x00000000u;
                var temp_2 = temp_0 + temp_1;
                ctx.N = ((int)temp_2 < 0);
                ctx.Z = (temp_2 == 0);
                ctx.C = temp_2 < temp_0;
                ctx.V = ((int)(~(temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0);
                ctx.R0 = temp_2;
            }

            // 0202_395A 	pop {r4,r15}
            ctx.R13 += 8;
            Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2, false);
            ctx.R4 = Read32(ctx.R13 - 8);
            var target_0 = Read32(ctx.R13 - 4);

            Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 0b1) != 0);

            if ((target_0 & 0xFFFFFFFE) != returnAddress94C)
            {
                const uint sizeFunc_94C = 18;
                // The range is 18 bytes from 0x0202394E; a target of 0x0202395A gives 12 < 18 and
                // throws, while 0x02023960 gives 18 and does not.
                if ((target_0 & 0xFFFFFFFE) >= 0x0202_394E && (target_0 & 0xFFFFFFFE) - 0x0202_394E < sizeFunc_94C) throw Recomp.JumpError("FUN_0202394C", 0x0202_395A, target_0);

                var returnLR94C = ctx.R14;
                Recomp.IndirectJump(ctx, target_0);
                Recomp.TailJump(ctx, returnLR94C, returnAddress94C);
            }

            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((target_0  & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// size: 0x14
        /// </summary>
        public static void FUN_02023960(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202_3960);
            var returnAddress960 = ctx.R14 & 0xFFFF_FFFE;
            const uint _resume_06_0 = 0x0202_396C;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202_396C)) goto _resume_06_0;
            }
            Cycles += CPUTiming.FetchCycles(0x0202_3960, 6, true);
            Recomp.NoteBlock(ctx, 0x0202_3960);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0202_3960);

            // 0202_3960 	push {r4,r14}
            {
                const uint _temp_r13_0 = 8;

                var baseAddress_0 = ctx.R13;
                var startAddress_0 = baseAddress_0 - _temp_r13_0;
                Write32(startAddress_0 + 0x0, ctx.R4);
                Write32(startAddress_0 + 0x4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(startAddress_0, 2, true);

                ctx.R13 -= _temp_r13_0;
            }

            // 0202_3962 	ldr r1,[pc,#0xc] = 020FA90Ch
            {
                // This variant pairs the literal 0x020FA90C with a single call to FUN_02023320.
                Cycles += CPUTiming.ReadWordCycles(0x0202_3970);
                ctx.R1 = 0x020FA90C;
            }

            // 0202_3964 	adds r4,r0,#0x0
            {
                var temp_0 = ctx.R0;
                var temp_1 = 0x00000000u;
                var temp_2 = temp_0 + temp_1;
                ctx.N = ((int)temp_2 < 0);
                ctx.Z = (temp_2 == 0);
                ctx.C = temp_2 < temp_0;
                ctx.V = ((int)(~(temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0);
                ctx.R4 = temp_2;
            }

            // 0202_3966 	str r1,[r4,#0x0]
            {
                var temp_0 = ctx.R1;
                Write32(ctx.R4 + 0x0, temp_0);
            }

            // 0202_3968 	bl FUN_02023320
            {
                var returnFuncLR96C = 0x0202_396Du;
                Recomp.PushActiveCall(_resume_06_0);
                ctx.R14 = returnFuncLR96C;
                Cycles += CPUTiming.JumpCycles(0x0202_3320, true);
                Funcs.FUN_02023320(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(_resume_06_0)) return;
            }

            _resume_06_0:
            Cycles += 1 + CPUTiming.FetchCycles(0x0202_3960, 2, true);

            // 0202_396C 	adds r0,r4,#0x0
            {
                var temp_0 = ctx.R4;
                var temp_1 = 0x00000000u;
                var temp_2 = temp_0 + temp_1;
                ctx.N = ((int)temp_2 < 0);
                ctx.Z = (temp_2 == 0);
                ctx.C = temp_2 < temp_0;
                ctx.V = ((int)(~(temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0);
                ctx.R0 = temp_2;
            }

            // 0202_396E 	pop {r4,r15}
            ctx.R13 += 8;
            Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2, false);
            ctx.R4 = Read32(ctx.R13 - 8);
            var target_0 = Read32(ctx.R13 - 4);

            Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 0b1) != 0);

            if ((target_0 & 0xFFFFFFFE) != returnAddress960)
            {
                const uint sizeFunc_960 = 18;
                // The range spans 0x02023962 to 0x02023973, so the return at 0x0202396E falls
                // inside it.
                if ((target_0 & 0xFFFFFFFE) >= 0x0202_3962 && (target_0 & 0xFFFFFFFE) - 0x0202_3962 < sizeFunc_960) throw Recomp.JumpError("FUN_02023960", 0x0202_396E, target_0);

                var returnLR960 = ctx.R14;
                Recomp.IndirectJump(ctx, target_0);
                Recomp.TailJump(ctx, returnLR960, returnAddress960);
            }

            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((target_0  & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// size: 0x14
        /// </summary>
        public static void FUN_02023974(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202_3974);
            var returnAddress974 = ctx.R14 & 0xFFFF_FFFE;
            // This routine has no calls and therefore no resume points; the fetch cost of all its
            // instructions is charged here in one go.
            Cycles += CPUTiming.FetchCycles(0x0202_3960, 6, true) + CPUTiming.FetchCycles(0x0202_3980, 1, true);
            Recomp.NoteBlock(ctx, 0x0202_3974);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0202_3974);

            // 0202_3974 	ldr r1,[pc,#0xc] = 020FA93Ch
            {
                Cycles += CPUTiming.ReadWordCycles(0x0202_3984);
                ctx.R1 = 0x020FA93C;
            }

            // 0202_3976 	str r1,[r0,#0x0]
            {
                var temp_0 = ctx.R1;
                Write32(ctx.R0 + 0x0, temp_0);
            }

            // 0202_3978 	movs r1,#0x0
            {
                var temp_0 = 0;
                ctx.N = (temp_0 < 0);
                ctx.Z = (temp_0 == 0);
                ctx.R1 = (uint)temp_0;
            }

            // 0202_397A 	str r1,[r0,#0xc]
            {
                var temp_0 = ctx.R1;
                // The zero stores run in the order 12, 8, 4, but every one of them writes zero, so
                // the block ends the same whatever the order.
                Write32(ctx.R0 + 0xC, temp_0);
            }

            // 0202_397C 	str r1,[r0,#0x8]
            {
                var temp_0 = ctx.R1;
                Write32(ctx.R0 + 0x8, temp_0);
            }

            // 0202_397E 	str r1,[r0,#0x4]
            {
                var temp_0 = ctx.R1;
                Write32(ctx.R0 + 0x4, temp_0);
            }

            // 0202_3980 	bx r14
            {
                var target_0 = ctx.R14;

                Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 0b1) != 0);

                // The bx target comes straight from R14, so it differs from the entry value only
                // if R14 changed in between.
                if ((target_0 & 0xFFFFFFFE) != returnAddress974)
                {
                    const uint sizeFunc_974 = 18;
                    // The range spans 0x02023976 to 0x02023987; the return address of a normal
                    // call lies outside it and reaches IndirectJump only when it differs from the
                    // entry R14.
                    if ((target_0 & 0xFFFFFFFE) >= 0x0202_3976 && (target_0 & 0xFFFFFFFE) - 0x0202_3976 < sizeFunc_974) throw Recomp.JumpError("FUN_02023974", 0x0202_3980, target_0);

                    var returnLR974 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_0);
                    Recomp.TailJump(ctx, returnLR974, returnAddress974);
                }
            }

            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14  & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// size: 0x2C
        /// </summary>
        public static void FUN_02023988(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202_3988);
            var returnAddress988 = ctx.R14 & 0xFFFF_FFFE;
            // Four re-entry points: the loop head at 0x0202399A, the join before the call at
            // 0x020239A2, the point after the call at 0x020239A6, and the loop test at 0x020239A8.
            // Gotos within the routine also reach three of them.
            const uint _resume_42_0 = 0x0202_399A;
            const uint _resume_48_0 = 0x0202_39A2;
            const uint _resume_50_0 = 0x0202_39A6;
            const uint _resume_51_0 = 0x0202_39A8;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(_resume_42_0)) goto _resume_42_0;
                if (Recomp.TakePendingResume(_resume_48_0)) goto _resume_48_0;
                if (Recomp.TakePendingResume(_resume_50_0)) goto _resume_50_0;
                if (Recomp.TakePendingResume(_resume_51_0)) goto _resume_51_0;
            }
            Cycles += CPUTiming.FetchCycles(0x0202_3980, 7, true);
            Recomp.NoteBlock(ctx, 0x0202_3988);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0202_3988);

            // 0202_3988 	push {r3-r5,r14}
            {
                // Four registers go on the stack (R3, R4, R5, R14), 16 bytes with the return
                // address highest, and R13 is lowered only after all four stores.
                const uint _temp_r13_0 = 16;

                var baseAddress_0 = ctx.R13;
                var startAddress_0 = baseAddress_0 - _temp_r13_0;
                Write32(startAddress_0 + 0x0, ctx.R3);
                Write32(startAddress_0 + 0x4, ctx.R4);
                Write32(startAddress_0 + 0x8, ctx.R5);
                Write32(startAddress_0 + 0xC, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(startAddress_0, 4, true);

                ctx.R13 -= _temp_r13_0;
            }

            // 0202_398A 	mov r4,r0
            {
                // R4 keeps the incoming block pointer for the whole loop, because R0 is reused as
                // the cursor.
                ctx.R4 = ctx.R0;
            }

            // 0202_398C 	ldr r0,[pc,#0x20] = 020FA93Ch
            {
                Cycles += CPUTiming.ReadWordCycles(0x0202_39B0);
                ctx.R0 = 0x020FA93C;
            }

            // 0202_398E 	str r0,[r4,#0x0]
            {
                var temp_0 = ctx.R0;
                // The fixed word is written before the chain is walked, so any callee below
                // already sees it at offset 0.
                Write32(ctx.R4 + 0x0, temp_0);
            }

            // 0202_3990 	ldr r0,[r4,#0x8]
            {
                // The word at offset 8 is the head of the chain; if it is zero, no call is made at
                // all.
                ctx.R0 = Word(ctx.R4 + 0x8);
            }

            // 0202_3992 	cmp r0,#0x0
            {
                // Only Z is computed, because only the following beq reads it, and the loop test
                // at 0x020239A8 computes Z again before the next branch that uses it.
                ctx.Z = (ctx.R0 == 0);
            }

            // 0202_3994 	beq 0x020239A8
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0202_39A8, true);
                // An empty chain goes straight to the loop test with R0 = 0, which falls out of
                // the loop at once.
                goto _resume_51_0;
            }
            Cycles += CPUTiming.FetchCycles(0x0202_3980, 2, true);
            // 0202_3996 	adds r0,#0x8
            {
                // Flags are left alone here, since the test at 0x020239A8 sets Z again before any
                // branch reads it. A head value P becomes the cursor P + 8.
                ctx.R0 = ctx.R0 + 0x8;
            }

            // 0202_3998 	b 0x020239A8
            Cycles += CPUTiming.JumpCycles(0x0202_39A8, true);
            goto _resume_51_0;

            // Loop head: each pass registers a block and services due events, so a long chain
            // cannot hold off scheduled events.
            _resume_42_0:
            Cycles += CPUTiming.FetchCycles(0x0202_3980, 3, true);
            Recomp.NoteBlock(ctx, 0x0202_399A);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0202_399A);

            // 0202_399A 	ldr r5,[r0,#0x8]
            {
                // The next link is read from the cursor before FUN_02023320 runs on it, so a
                // change the call makes to that word does not affect the walk.
                ctx.R5 = Word(ctx.R0 + 0x8);
            }

            // 0202_399C 	cmp r5,#0x0
            {
                // Comparing with zero always sets C, because any unsigned value is >= 0, and
                // always clears V; only Z decides the branch.
                var temp_0 = ctx.R5;
                var temp_1 = 0x00000000u;
                var temp_2 = temp_0 - temp_1;
                ctx.N = ((int)temp_2 < 0);
                ctx.Z = (temp_2 == 0);
                ctx.C = temp_0 >= temp_1;
                ctx.V = ((int)((temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0);
            }

            // 0202_399E 	beq 0x020239A2
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0202_39A2, true);
                // A zero link skips the +8 adjustment, so R5 stays 0 and the loop ends after this
                // call.
                goto _resume_48_0;
            }
            Cycles += CPUTiming.FetchCycles(0x0202_39A0, 1, true);
            // 0202_39A0 	adds r5,#0x8
            {
                // A nonzero link Q becomes Q + 8, the same adjustment applied to the head. A link
                // of 0xFFFFFFF8 wraps to 0 here and would end the loop too.
                var temp_0 = ctx.R5;
                var temp_1 = 0x00000008u;
                var temp_2 = temp_0 + temp_1;
                ctx.N = ((int)temp_2 < 0);
                ctx.Z = (temp_2 == 0);
                ctx.C = temp_2 < temp_0;
                ctx.V = ((int)(~(temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0);
                ctx.R5 = temp_2;
            }

            // Both the zero and nonzero paths meet here with R0 as the current cursor and R5 as
            // the next one.
            _resume_48_0:
            // 0202_39A2 	bl FUN_02023320
            {
                Cycles += CPUTiming.FetchCycles(0x0202_39A0, 2, true);
                var returnFuncLR9A6 = 0x0202_39A7u;
                // The resume point is 0x020239A6, the instruction after this 4-byte bl, so a
                // resumed run continues by loading R0 from R5.
                Recomp.PushActiveCall(_resume_50_0);
                ctx.R14 = returnFuncLR9A6;
                Cycles += CPUTiming.JumpCycles(0x0202_3320, true);
                Funcs.FUN_02023320(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(_resume_50_0)) return;
            }

            _resume_50_0:
            // 0202_39A6 	mov r0,r5
            {
                Cycles += CPUTiming.FetchCycles(0x0202_39A0, 1, true);
                // The next cursor is moved into R0 only after the call, since FUN_02023320 takes
                // the current cursor in R0.
                ctx.R0 = ctx.R5;
            }

            // Loop test, reached from the head check, from the body, or by resume. It runs at
            // least once per entry and stops when the cursor is zero.
            _resume_51_0:
            // 0202_39A8 	cmp r0,#0x0
            {
                Cycles += CPUTiming.FetchCycles(0x0202_39A0, 2, true);
                ctx.Z = (ctx.R0 == 0);
            }

            // 0202_39AA 	bne 0x0202399A
            if (!ctx.Z) {
                // Trace: head P and link Q give calls on P + 8 and then Q + 8, and the loop stops
                // once the word at Q + 16 is zero.
                Cycles += CPUTiming.JumpCycles(0x0202_399A, true);
                goto _resume_42_0;
            }
            Cycles += 1 + CPUTiming.FetchCycles(0x0202_39A0, 2, true);
            // 0202_39AC 	adds r0,r4,#0x0
            {
                // R0 is set from R4, so the routine returns the value the caller passed in R0.
                var temp_0 = ctx.R4;
                var temp_1 = 0x00000000u;
                var temp_2 = temp_0 + temp_1;
                ctx.N = ((int)temp_2 < 0);
                ctx.Z = (temp_2 == 0);
                ctx.C = temp_2 < temp_0;
                ctx.V = ((int)(~(temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0);
                ctx.R0 = temp_2;
            }

            // 0202_39AE 	pop {r3-r5,r15}
            ctx.R13 += 16;
            // After R13 is raised by 16, the four saved words are at offsets -16, -12, -8 and -4,
            // in the order R3, R4, R5 and the return target.
            Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 16, 4, false);
            ctx.R3 = Read32(ctx.R13 - 16);
            ctx.R4 = Read32(ctx.R13 - 12);
            ctx.R5 = Read32(ctx.R13 - 8);
            var target_0 = Read32(ctx.R13 - 4);

            Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 0b1) != 0);

            if ((target_0 & 0xFFFFFFFE) != returnAddress988)
            {
                // A popped target that points back to the loop head, the join point or the loop
                // test continues inside this routine rather than going through IndirectJump.
                switch (target_0 & 0xFFFFFFFE)
                {
                    case 0x0202_399A: goto _resume_42_0;
                    case 0x0202_39A2: goto _resume_48_0;
                    case 0x0202_39A8: goto _resume_51_0;
                }

                const uint sizeFunc_988 = 42;
                // Other targets in 0x0202398A to 0x020239B3 (42 bytes) throw; for example,
                // 0x020239A6 gives 28 < 42, since it matches none of the switch cases.
                if ((target_0 & 0xFFFFFFFE) >= 0x0202_398A && (target_0 & 0xFFFFFFFE) - 0x0202_398A < sizeFunc_988) throw Recomp.JumpError("FUN_02023988", 0x0202_39AE, target_0);

                var returnLR988 = ctx.R14;
                Recomp.IndirectJump(ctx, target_0);
                // Only targets outside this routine reach here; the R14 saved just before lets
                // TailJump return to the original caller.
                Recomp.TailJump(ctx, returnLR988, returnAddress988);
            }

            // The Thumb bit of the CPSR follows bit 0 of the popped target.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((target_0  & 1u) << 5), 0xFF);
        }
    }
}
