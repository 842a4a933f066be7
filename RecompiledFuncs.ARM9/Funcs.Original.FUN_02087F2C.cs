/*
 * Runs the ARM9 routine at 0x02087F2C on the register context ctx. It takes one argument in R0 and
 * locates that argument's 176-byte record at 35282664 + R0*176, whose signed halfword at +2
 * becomes a key. It then scans a 12-entry table of 6-byte slots at 35282592 and stops at the first
 * slot that is either empty, in which case it claims the slot for the key, or whose halfword
 * FUN_020122D8 returns zero for; the comparison uses 112-byte stack buffers filled by FUN_0206B9A8
 * and passed to FUN_0204A298. With a slot chosen, it walks records 7 to 16 to bump the slot's
 * bytes, then writes a value from FUN_020185E8 and the slot index into the argument's record at +4
 * and +5. Blocks charge cycles to Scheduler.Cycles, and each call is wrapped in
 * PushActiveCall/PopActiveCall so the routine can unwind and later re-enter at any label through
 * the resume checks at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;


namespace RecompiledFuncs.ARM9;

/// <summary>
/// Generated functions for NTR/ARM9 (from Recomp).
/// </summary>
public static partial class Funcs
{
    public static partial class Original
    {
        
        /// <summary>
        /// Address: 0x02087f2c
        /// </summary>
        public static void FUN_02087F2C(RecompContext ctx)
        {
            // Records entry at this routine's own address, 34111276 = 0x02087F2C, before any
            // resume handling.
            LibRecomp.ARM9.Recomp.NoteEntry(34111276u);
            // The caller's return address with bit 0 cleared; the epilogue compares the popped
            // return against this to tell a normal return from an internal or indirect jump.
            uint lr = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume test names one call-return site or
            // branch target inside this routine and jumps straight to the matching label, skipping
            // the prologue, because the frame and registers are already in place from the earlier
            // run.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111286u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111306u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111326u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111340u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111342u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111352u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111366u)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111368u)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111372u)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111380u)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111388u)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111394u)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111416u)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111426u)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111434u)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111440u)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111444u)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111446u)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111450u)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111468u)) goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111510u)) goto L20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111528u)) goto L21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111542u)) goto L22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111544u)) goto L23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111556u)) goto L24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111572u)) goto L25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111580u)) goto L26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111586u)) goto L27;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111588u)) goto L28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111604u)) goto L29;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111614u)) goto L30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34111624u)) goto L31;
            }
            // Fresh entry: charges the fetch cost, notes the block and services any scheduler
            // events that fell due before the body runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(34111264, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34111276u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34111276u);
            }
            // Saves R4–R7 and the return address as five words just below SP, in ascending
            // register order, so the epilogue can read them back from the same offsets after
            // undoing the 468-byte locals area.
            uint frame_base = ctx.R13;
            uint frame_ptr = frame_base - 20;
            Memory.Write32(frame_ptr, ctx.R4);
            Memory.Write32(frame_ptr + 4, ctx.R5);
            Memory.Write32(frame_ptr + 8, ctx.R6);
            Memory.Write32(frame_ptr + 12, ctx.R7);
            Memory.Write32(frame_ptr + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame_ptr, 5, true);
            ctx.R13 = frame_base - 20;
            // Reserves 468 bytes of locals: words at [SP]..[SP+16] and then four 112-byte buffers
            // at SP+20, SP+132, SP+244 and SP+356 (20 + 4*112 = 468).
            ctx.R13 = ctx.R13 - 468;
            // Keeps the incoming argument at [SP], because R0 is overwritten by the call below and
            // the argument is reread at L0 and in the record scan.
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34109728, true);
            // The return address is the call-site address plus 1; the set bit 0 is the state bit
            // the epilogue later copies into CPSR.
            ctx.R14 = 34111287u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34111286u);
            FUN_02087920(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee began unwinding, TryResumeAt decides whether execution continues at L0
            // here or this routine returns too, leaving its frame for a later resume.
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34111286u)) return;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111264, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34111296, 5, true);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 176;
            // R7 becomes argument*176, the byte offset of the argument's record; it stays
            // unchanged until the final writes at L29 or L30 use it. Example: argument 3 gives
            // offset 528.
            ctx.R7 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111628);
            ctx.R0 = 35282666;
            uint mul_a = ctx.R1;
            uint mul_b = ctx.R7;
            ctx.R7 = mul_a * mul_b;
            // Reads the signed halfword at record +2 (35282666 = 35282664 + 2); it is stored at
            // [SP+16] as the key used to fill buffers and to claim a slot.
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R7);
            // R4 is the slot index for the table loop, starting at 0; R6 holds the table base
            // 35282592 for the whole loop.
            ctx.R4 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111632);
            ctx.R6 = 35282592;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34111446, true);
            // Enters the loop at its bound test, so an index of 12 or more never reaches the slot
            // body.
            goto L17;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111296, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34111306u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34111306u);
            }
            // Slot body: R5 = R4*6 is the slot's byte offset. For example, index 5 gives 30, so
            // the slot's halfword is read at 35282622.
            ctx.R0 = 6;
            ctx.R5 = ctx.R4;
            uint mul_a_2 = ctx.R0;
            uint mul_b_2 = ctx.R5;
            ctx.R5 = mul_a_2 * mul_b_2;
            ctx.R0 = Loads.Halfword(ctx.R6 + ctx.R5);
            uint cmp_a = ctx.R0;
            uint cmp_b = 0;
            uint cmp_result = cmp_a - cmp_b;
            ctx.N = (cmp_result & 0x80000000) != 0;
            ctx.Z = cmp_result == 0;
            ctx.C = cmp_a >= cmp_b;
            ctx.V = ((cmp_a ^ cmp_b) & (cmp_a ^ cmp_result) & 0x80000000) != 0;
            // A zero halfword marks an empty slot; L11 claims it for the key instead of comparing.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111394, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34111296, 4, true);
            // Fills the buffer at SP+132 from the key, with R0 pointing at the buffer and R1
            // holding the key.
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R0 = ctx.R13 + 132;
            Scheduler.Cycles += CPUTiming.JumpCycles(33995176, true);
            ctx.R14 = 34111327u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34111326u);
            FUN_0206B9A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34111326u)) return;
            }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111296, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34111328, 4, true);
            ctx.R0 = 1;
            // The word at SP+240 lies at offset 108 of the SP+132 buffer. When it equals ~1
            // (0xFFFFFFFE), R0 becomes 0 instead of the buffer address; either value is kept at
            // [SP+4] for the second FUN_0204A298 call.
            ctx.R1 = Loads.Word(ctx.R13 + 240);
            ctx.R0 = ~ctx.R0;
            uint cmp_a_2 = ctx.R1;
            uint cmp_b_2 = ctx.R0;
            uint cmp_result_2 = cmp_a_2 - cmp_b_2;
            ctx.N = (cmp_result_2 & 0x80000000) != 0;
            ctx.Z = cmp_result_2 == 0;
            ctx.C = cmp_a_2 >= cmp_b_2;
            ctx.V = ((cmp_a_2 ^ cmp_b_2) & (cmp_a_2 ^ cmp_result_2) & 0x80000000) != 0;
            uint r0_42;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111340, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34111328, 2, true);
                r0_42 = 0;
                ctx.N = (r0_42 & 0x80000000) != 0;
                ctx.Z = r0_42 == 0;
                ctx.R0 = r0_42;
                Scheduler.Cycles += CPUTiming.JumpCycles(34111342, true);
                goto L4;
            }
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111328, 1, true);
            ctx.R0 = ctx.R13 + 132;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111328, 5, true);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // Fills the SP+20 buffer from the slot's own halfword; R5 still holds the slot offset
            // set at L1.
            ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R5);
            ctx.R0 = ctx.R13 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(33995176, true);
            ctx.R14 = 34111353u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34111352u);
            FUN_0206B9A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34111352u)) return;
            }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111328, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34111360, 1, true);
            ctx.R0 = 1;
            // Same test on the SP+20 buffer: its word at offset 108 (SP+128) equal to 0xFFFFFFFE
            // selects 0 in place of the buffer pointer.
            ctx.R1 = Loads.Word(ctx.R13 + 128);
            ctx.R0 = ~ctx.R0;
            uint cmp_a_3 = ctx.R1;
            uint cmp_b_3 = ctx.R0;
            uint cmp_result_3 = cmp_a_3 - cmp_b_3;
            ctx.N = (cmp_result_3 & 0x80000000) != 0;
            ctx.Z = cmp_result_3 == 0;
            ctx.C = cmp_a_3 >= cmp_b_3;
            ctx.V = ((cmp_a_3 ^ cmp_b_3) & (cmp_a_3 ^ cmp_result_3) & 0x80000000) != 0;
            uint r0_43;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111366, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34111360, 2, true);
                r0_43 = 0;
                ctx.N = (r0_43 & 0x80000000) != 0;
                ctx.Z = r0_43 == 0;
                ctx.R0 = r0_43;
                Scheduler.Cycles += CPUTiming.JumpCycles(34111368, true);
                goto L7;
            }
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111360, 1, true);
            ctx.R0 = ctx.R13 + 20;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111360, 2, true);
            // Converts the slot-side value first; the result is parked in R5, which overwrites the
            // slot offset. The offset is recomputed from R4 at L18 before it is needed again.
            Scheduler.Cycles += CPUTiming.JumpCycles(33858200, true);
            ctx.R14 = 34111373u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34111372u);
            FUN_0204A298(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34111372u)) return;
            }
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111360, 4, true);
            uint r0_45 = ctx.R0;
            uint r1_12 = 0;
            uint add_a = r0_45;
            uint add_b = r1_12;
            uint local_add_result = add_a + add_b;
            ctx.N = (local_add_result & 0x80000000) != 0;
            ctx.Z = local_add_result == 0;
            ctx.C = local_add_result < add_a;
            ctx.V = (((add_a ^ local_add_result) & (add_b ^ local_add_result)) & 0x80000000) != 0;
            ctx.R5 = local_add_result;
            // Reloads the key-side argument saved at [SP+4] for the second conversion.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33858200, true);
            ctx.R14 = 34111381u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34111380u);
            FUN_0204A298(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34111380u)) return;
            }
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111360, 4, true);
            // Arranges the two converted results as R0 = slot-side and R1 = key-side for
            // FUN_020122D8.
            ctx.R1 = ctx.R0;
            uint r0_50 = ctx.R5;
            uint r1_13 = 0;
            uint add_a_2 = r0_50;
            uint add_b_2 = r1_13;
            uint add_result = add_a_2 + add_b_2;
            ctx.N = (add_result & 0x80000000) != 0;
            ctx.Z = add_result == 0;
            ctx.C = add_result < add_a_2;
            ctx.V = (((add_a_2 ^ add_result) & (add_b_2 ^ add_result)) & 0x80000000) != 0;
            ctx.R0 = add_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33628888, true);
            ctx.R14 = 34111389u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34111388u);
            FUN_020122D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34111388u)) return;
            }
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111360, 2, true);
            uint r0_52 = ctx.R0;
            // A zero result stops the scan with R4 still at this slot's index, so L18 takes the
            // slot-found path; any other result advances to the next slot.
            ctx.Z = r0_52 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111450, true);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34111392, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34111444, true);
            goto L16;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111392, 11, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            // Claims the empty slot: stores the low 16 bits of the key as its halfword, then
            // clears the slot's bytes at +3 and +4 (35282595 and 35282596 are base + 3 and base +
            // 4). R5 still holds the slot offset here.
            Memory.Write16(ctx.R6 + ctx.R5, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111636);
            ctx.R0 = 35282595;
            uint r6_3 = 0;
            ctx.N = (r6_3 & 0x80000000) != 0;
            ctx.Z = r6_3 == 0;
            ctx.R6 = r6_3;
            Memory.Write8(ctx.R0 + ctx.R5, (byte)ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111640);
            ctx.R0 = 35282596;
            Memory.Write8(ctx.R0 + ctx.R5, (byte)ctx.R6);
            // Fills the SP+244 buffer from the key; R1 still holds the key loaded just above.
            ctx.R0 = ctx.R13 + 244;
            Scheduler.Cycles += CPUTiming.JumpCycles(33995176, true);
            ctx.R14 = 34111417u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34111416u);
            FUN_0206B9A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34111416u)) return;
            }
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111392, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 352);
            // R6 is 0 at this point, so R0 = 0xFFFFFFFE; if the buffer's offset-108 word (SP+352)
            // matches, R6 stays 0, otherwise R6 becomes the buffer address.
            ctx.R0 = ctx.R6 - 2;
            uint cmp_a_12 = ctx.R1;
            uint cmp_b_12 = ctx.R0;
            uint cmp_result_11 = cmp_a_12 - cmp_b_12;
            ctx.Z = cmp_result_11 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111426, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34111424, 1, true);
                ctx.R6 = ctx.R13 + 244;
            }
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111424, 3, true);
            // Reads the halfword at offset 16 of the address chosen above. Zero sets the slot's
            // byte at +2 to 1 at L14; nonzero sets it to 0 through L15.
            ctx.R0 = Loads.Halfword(ctx.R6 + 16);
            uint r0_57 = ctx.R0;
            ctx.Z = r0_57 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111440, true);
                goto L15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34111424, 1, true);
            ctx.R1 = 1;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111424, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34111434u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34111434u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111644);
            ctx.R0 = 35282594;
            // Writes the flag into the slot's byte at +2 (35282594 = base + 2), then continues at
            // L18 with R4 < 12, so the claimed slot goes on to the record scan.
            Memory.Write8(ctx.R0 + ctx.R5, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34111450, true);
            goto L18;
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111424, 2, true);
            ctx.R1 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34111434, true);
            goto L14;
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111424, 1, true);
            // Advances to the next slot after FUN_020122D8 returned nonzero.
            ctx.R4 = ctx.R4 + 1;
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111424, 2, true);
            uint r4_20 = ctx.R4;
            uint r1_18 = 12;
            uint cmp_a_17 = r4_20;
            uint cmp_b_17 = r1_18;
            uint cmp_result_14 = cmp_a_17 - cmp_b_17;
            ctx.N = (cmp_result_14 & 0x80000000) != 0;
            ctx.V = ((cmp_a_17 ^ cmp_b_17) & (cmp_a_17 ^ cmp_result_14) & 0x80000000) != 0;
            // Signed less-than (N != V): index 11 gives 11 - 12 = 0xFFFFFFFF with N set and V
            // clear, so the loop runs; index 12 gives 0, so control falls through to L18.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111306, true);
                goto L1;
            }
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111424, 2, true);
            uint r4_22 = ctx.R4;
            uint r1_20 = 12;
            uint cmp_a_18 = r4_22;
            uint cmp_b_18 = r1_20;
            uint cmp_result_15 = cmp_a_18 - cmp_b_18;
            ctx.N = (cmp_result_15 & 0x80000000) != 0;
            ctx.C = cmp_a_18 >= cmp_b_18;
            ctx.V = ((cmp_a_18 ^ cmp_b_18) & (cmp_a_18 ^ cmp_result_15) & 0x80000000) != 0;
            // R4 >= 12 means no slot was found or claimed; L30 then clears the record's +4 and +5
            // bytes. Otherwise a slot was selected.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111614, true);
                goto L30;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34111424, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34111456, 6, true);
            ctx.R0 = 6;
            uint mul_a_3 = ctx.R4;
            uint mul_b_3 = ctx.R0;
            // Recomputes the slot offset R4*6, saves it at [SP+8] for the final read, and points
            // R5 at the slot's absolute address. R6 = 7 starts the record scan.
            ctx.R0 = mul_a_3 * mul_b_3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111632);
            ctx.R1 = 35282592;
            ctx.R6 = 7;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R5 = ctx.R1 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34111588, true);
            goto L28;
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111456, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34111468u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34111468u);
            }
            // Record scan for R6 in 7..16. A record whose index equals the routine's argument is
            // skipped.
            ctx.R0 = Loads.Word(ctx.R13);
            uint cmp_a_22 = ctx.R6;
            uint cmp_b_22 = ctx.R0;
            uint cmp_result_19 = cmp_a_22 - cmp_b_22;
            ctx.Z = cmp_result_19 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111586, true);
                goto L27;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34111456, 7, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34111488, 2, true);
            ctx.R0 = 176;
            ctx.R1 = ctx.R6;
            uint mul_a_5 = ctx.R0;
            uint mul_b_5 = ctx.R1;
            // Record address = 35282664 + R6*176, kept at [SP+12] so later steps can reread it
            // after the calls.
            ctx.R1 = mul_a_5 * mul_b_5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111648);
            ctx.R0 = 35282664;
            uint add_a_7 = ctx.R0;
            uint add_b_7 = ctx.R1;
            ctx.R0 = add_a_7 + add_b_7;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            // Only records whose byte at +6 is exactly 1 take part; any other value skips to L27.
            ctx.R0 = Memory.Read8(ctx.R0 + 6);
            uint r0_66 = ctx.R0;
            uint r1_27 = 1;
            uint cmp_a_26 = r0_66;
            uint cmp_b_26 = r1_27;
            uint cmp_result_23 = cmp_a_26 - cmp_b_26;
            ctx.Z = cmp_result_23 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111586, true);
                goto L27;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34111488, 5, true);
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = 5;
            // The record's signed byte at +5 must equal the selected slot index R4, matching what
            // L29 writes into the argument's own record.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            uint cmp_a_27 = ctx.R4;
            uint cmp_b_27 = ctx.R0;
            uint cmp_result_24 = cmp_a_27 - cmp_b_27;
            ctx.Z = cmp_result_24 == 0;
            ctx.C = cmp_a_27 >= cmp_b_27;
            ctx.V = ((cmp_a_27 ^ cmp_b_27) & (cmp_a_27 ^ cmp_result_24) & 0x80000000) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111586, true);
                goto L27;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34111488, 4, true);
            // Passes the slot's byte at +4 and 26 to FUN_020185E8; the code below takes that
            // call's result from R1, not R0.
            ctx.R0 = Memory.Read8(ctx.R5 + 4);
            uint r1_31 = 0x1a;
            ctx.N = (r1_31 & 0x80000000) != 0;
            ctx.Z = r1_31 == 0;
            ctx.R1 = r1_31;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            ctx.R14 = 34111511u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34111510u);
            FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34111510u)) return;
            }
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111488, 5, true);
            ctx.R2 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = 4;
            // The record's signed byte at +4 must equal that R1 result; any mismatch skips the
            // record.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
            uint cmp_a_30 = ctx.R1;
            uint cmp_b_30 = ctx.R0;
            uint cmp_result_27 = cmp_a_30 - cmp_b_30;
            ctx.N = (cmp_result_27 & 0x80000000) != 0;
            ctx.Z = cmp_result_27 == 0;
            ctx.C = cmp_a_30 >= cmp_b_30;
            ctx.V = ((cmp_a_30 ^ cmp_b_30) & (cmp_a_30 ^ cmp_result_27) & 0x80000000) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111586, true);
                goto L27;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34111520, 4, true);
            // Fills the SP+356 buffer from the key, then applies the same offset-108 test as
            // before on the word at SP+464.
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R0 = ctx.R13 + 356;
            Scheduler.Cycles += CPUTiming.JumpCycles(33995176, true);
            ctx.R14 = 34111529u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34111528u);
            FUN_0206B9A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34111528u)) return;
            }
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111520, 5, true);
            ctx.R0 = 1;
            ctx.R1 = Loads.Word(ctx.R13 + 464);
            ctx.R0 = ~ctx.R0;
            uint cmp_a_33 = ctx.R1;
            uint cmp_b_33 = ctx.R0;
            uint cmp_result_30 = cmp_a_33 - cmp_b_33;
            ctx.Z = cmp_result_30 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111542, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34111520, 2, true);
                ctx.R0 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34111544, true);
                goto L23;
            }
            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111520, 1, true);
            ctx.R0 = ctx.R13 + 356;
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111520, 3, true);
            // Reads the halfword at offset 16 of the chosen buffer or of address 0; when it is
            // zero, the slot's byte at +2 is incremented, with 8-bit wrap (255 becomes 0).
            ctx.R0 = Loads.Halfword(ctx.R0 + 16);
            uint r0_76 = ctx.R0;
            ctx.Z = r0_76 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111556, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34111520, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34111552, 2, true);
                ctx.R0 = Memory.Read8(ctx.R5 + 2);
                ctx.R0 = ctx.R0 + 1;
                Memory.Write8(ctx.R5 + 2, (byte)ctx.R0);
            }
            L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111552, 6, true);
            // Increments the slot's byte at +4 and rereads it, so the next test sees the truncated
            // 8-bit value.
            ctx.R0 = Memory.Read8(ctx.R5 + 4);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write8(ctx.R5 + 4, (byte)ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R5 + 4);
            uint cmp_a_37 = ctx.R0;
            uint cmp_b_37 = 0xff;
            uint cmp_result_34 = cmp_a_37 - cmp_b_37;
            ctx.C = cmp_a_37 >= cmp_b_37;
            ctx.V = ((cmp_a_37 ^ cmp_b_37) & (cmp_a_37 ^ cmp_result_34) & 0x80000000) != 0;
            // An unsigned value of 255 or more resets the byte to 1. Example: 254 becomes 255 and
            // is reset to 1; a stored 255 wraps to 0 and is left at 0.
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111572, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34111552, 2, true);
                ctx.R0 = 1;
                Memory.Write8(ctx.R5 + 4, (byte)ctx.R0);
            }
            L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111552, 4, true);
            // Runs the updated +4 byte through FUN_020185E8 with 26 again, and the R1 result
            // decides whether the scan restarts.
            ctx.R0 = Memory.Read8(ctx.R5 + 4);
            uint r1_36 = 0x1a;
            ctx.N = (r1_36 & 0x80000000) != 0;
            ctx.Z = r1_36 == 0;
            ctx.R1 = r1_36;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            ctx.R14 = 34111581u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34111580u);
            FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34111580u)) return;
            }
            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111552, 2, true);
            uint r1_39 = ctx.R1;
            // When the R1 result is zero, R6 is set to 7 so the increment at L27 resumes the scan
            // at record 8 with the updated byte.
            ctx.Z = r1_39 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111586, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34111584, 1, true);
                ctx.R6 = 7;
            }
            L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111584, 1, true);
            // Every record-scan path, including skips and the restart, passes through this
            // increment.
            ctx.R6 = ctx.R6 + 1;
            L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111584, 2, true);
            uint r6_7 = ctx.R6;
            uint r1_41 = 17;
            uint cmp_a_41 = r6_7;
            uint cmp_b_41 = r1_41;
            uint cmp_result_38 = cmp_a_41 - cmp_b_41;
            ctx.N = (cmp_result_38 & 0x80000000) != 0;
            ctx.C = cmp_a_41 >= cmp_b_41;
            ctx.V = ((cmp_a_41 ^ cmp_b_41) & (cmp_a_41 ^ cmp_result_38) & 0x80000000) != 0;
            // Continues while R6 < 17 (signed), so records 7 to 16 are visited.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34111468, true);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34111584, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111640);
            ctx.R1 = 35282596;
            // After the scan, reads the slot's byte at +4 again through its saved offset (35282596
            // + [SP+8]) and derives the final value with FUN_020185E8 and 26.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
            uint r1_44 = 0x1a;
            ctx.N = (r1_44 & 0x80000000) != 0;
            ctx.Z = r1_44 == 0;
            ctx.R1 = r1_44;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            ctx.R14 = 34111605u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34111604u);
            FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34111604u)) return;
            }
            L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111584, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111652);
            ctx.R0 = 35282668;
            // Stores the R1 result at the argument's record +4 and the slot index R4 at +5; R7 is
            // still the argument*176 offset from L0.
            Memory.Write8(ctx.R0 + ctx.R7, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111656);
            ctx.R0 = 35282669;
            Memory.Write8(ctx.R0 + ctx.R7, (byte)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34111624, true);
            goto L31;
            L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34111584, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34111616, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111652);
            // No slot: clears both bytes at record +4 and +5.
            ctx.R0 = 35282668;
            uint r1_51 = 0;
            ctx.N = (r1_51 & 0x80000000) != 0;
            ctx.Z = r1_51 == 0;
            ctx.R1 = r1_51;
            Memory.Write8(ctx.R0 + ctx.R7, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34111656);
            ctx.R0 = 35282669;
            Memory.Write8(ctx.R0 + ctx.R7, (byte)ctx.R1);
            L31:
            uint sp_59;
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34111616, 2, true);
                // Undoes the 468-byte locals area, reloads R4–R7 from the saved block, pops the
                // return target into sp_59 and releases the 20 saved bytes, mirroring the
                // prologue.
                ctx.R13 = ctx.R13 + 468;
                uint sp_56 = ctx.R13;
                uint sp_58 = sp_56;
                ctx.R4 = Memory.Read32(sp_58);
                ctx.R5 = Memory.Read32(sp_58 + 4);
                ctx.R6 = Memory.Read32(sp_58 + 8);
                ctx.R7 = Memory.Read32(sp_58 + 12);
                sp_59 = Memory.Read32(sp_58 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_58, 5, false);
                ctx.R13 = sp_56 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(sp_59, (sp_59 & 1) != 0);
                // The usual exit: the popped target equals the caller's return address captured on
                // entry.
                if ((sp_59 & ~1u) == lr) goto L32;
                // Any other popped target that is a branch address within this routine resumes at
                // the matching label.
                switch (sp_59 & ~1u)
                {
                    case 34111306:
                        goto L1;
                    case 34111340:
                        goto L3;
                    case 34111342:
                        goto L4;
                    case 34111366:
                        goto L6;
                    case 34111368:
                        goto L7;
                    case 34111394:
                        goto L11;
                    case 34111426:
                        goto L13;
                    case 34111434:
                        goto L14;
                    case 34111440:
                        goto L15;
                    case 34111444:
                        goto L16;
                    case 34111446:
                        goto L17;
                    case 34111450:
                        goto L18;
                    case 34111468:
                        goto L19;
                    case 34111542:
                        goto L22;
                    case 34111544:
                        goto L23;
                    case 34111556:
                        goto L24;
                    case 34111572:
                        goto L25;
                    case 34111586:
                        goto L27;
                    case 34111588:
                        goto L28;
                    case 34111614:
                        goto L30;
                    case 34111624:
                        goto L31;
                    default:
                        // An unlisted target inside this routine's address range,
                        // 34111278..34111659, cannot be resumed and raises JumpError.
                        if ((sp_59 & ~1u) >= 34111278 && (sp_59 & ~1u) <= 34111659)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02087F2C", 34111626u, sp_59);
                        }
                        // A target outside the routine is handed to IndirectJump, and TailJump is
                        // then given the saved R14 and the entry lr. The loop condition holds only
                        // for 34111624, which the switch already sends to L31, so this path leaves
                        // the loop and reaches L32.
                        uint __tmp_c = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, sp_59);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __tmp_c, lr);
                        break;
                }
            }
            while ((sp_59 & ~1u) == 34111624u);
            L32:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((sp_59 & 1) << 5), 0xFF);
            return;
        }
    }
}
