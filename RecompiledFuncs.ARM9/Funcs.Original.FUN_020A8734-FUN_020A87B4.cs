/*
 * Three methods that work on one shared object layout, with ctx as the register file and Memory as
 * the address space, in the Thumb style of the ARM calling convention. FUN_020A87B4 fills an
 * object: it stores an R0 value at word 0, sets up an array at offset 44, records a descriptor
 * pointer at offset 28, runs one call per descriptor entry, and then hands the object to
 * FUN_020A8788. FUN_020A8788 resets fields 12 to 36, increments a counter inside the descriptor
 * and copies a word from the descriptor into offset 24. FUN_020A8734 reads offsets 24, 32 and 44
 * of such an object to compute an address and returns 1 or 0. Every method charges cycles to
 * Scheduler as it goes. After each call, a method either resumes at a numbered label or returns
 * early while an unwind is in progress.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an object in R0 and arguments in R1 and R2, and returns 1 in R0 if FUN_020AC2EC
        /// reports success, otherwise 0. On success, bit 25 of a word that the callee leaves in the
        /// local buffer chooses the object's word 32 or word 44 as a base. The base plus a scaled
        /// offset plus 8 is then passed with the caller's R2 to FUN_020A4174.
        /// </summary>
        public static void FUN_020A8734(RecompContext ctx)
        {
            // The pending-resume checks that follow must run before any cycles are charged, so
            // that a resumed call picks up at its label and does not replay the prologue.
            Recomp.NoteEntry(34244404u);
            // This is the caller's return address with the Thumb bit cleared. At exit, the popped
            // PC is compared with it to tell a normal return from an indirect jump.
            uint target = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34244428u)) goto L_0201E9CC;
                if (Recomp.TakePendingResume(34244446u)) goto L_0201E9DE;
                if (Recomp.TakePendingResume(34244448u)) goto L_0201E9E0;
                if (Recomp.TakePendingResume(34244462u)) goto L_0201E9EE;
                if (Recomp.TakePendingResume(34244468u)) goto L_0201E9F4;
                if (Recomp.TakePendingResume(34244472u)) goto L_0201E9F8;
                if (Recomp.TakePendingResume(34244478u)) goto L_0201E9FE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34244384u, 6, true) + CPUTiming.FetchCycles(34244416u, 6, true);
            Recomp.NoteBlock(ctx, 34244404u);

            // Pending scheduler events run here, before any register or memory side effects of
            // this method.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34244404u);
            uint l_202B78C;
            uint l_202B790;
            uint l_202B794;
            uint l_202B798;
            uint l_202B79C;
            uint l_202B7A0;
            uint l_202B7A4;
            // Pushes R1 to R7 and LR as eight words below SP, with LR in the highest slot. SP then
            // drops by 32.
            uint r13_SP = ctx.R13;
            l_202B78C = r13_SP - 32u;
            l_202B790 = r13_SP - 28u;
            l_202B794 = r13_SP - 24u;
            l_202B798 = r13_SP - 20u;
            l_202B79C = r13_SP - 16u;
            l_202B7A0 = r13_SP - 12u;
            l_202B7A4 = r13_SP - 8u;
            Memory.Write32(l_202B78C, ctx.R1);
            Memory.Write32(l_202B790, ctx.R2);
            Memory.Write32(l_202B794, ctx.R3);
            Memory.Write32(l_202B798, ctx.R4);
            Memory.Write32(l_202B79C, ctx.R5);
            Memory.Write32(l_202B7A0, ctx.R6);
            Memory.Write32(l_202B7A4, ctx.R7);
            Memory.Write32(ctx.R13 - 4u, ctx.R14);
            // One cycle saving for the 8-word burst is taken back, because each word was charged
            // as a separate access.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l_202B78C, 8, true);
            ctx.R13 = r13_SP - 32u;
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34244484u);
            // The two lowest frame slots hold the saved R1 and R2. They are overwritten here and
            // reused as a two-word local buffer, with this constant at SP and 0 at SP+4. As a
            // result, the final pop loads R1 and R2 from the buffer, not from the caller's values.
            ctx.R0 = 16777217u;
            ctx.R6 = 0;
            Memory.Write32(ctx.R13 + 4u, ctx.R6);
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            // The object pointer stays in R5 for the rest of the method. The caller's R2 is kept
            // in R4 until the FUN_020A4174 call.
            ctx.R0 = Loads.Word(ctx.R5 + 24u);
            ctx.R7 = ctx.R13;
            ctx.R4 = ctx.R2;
            uint l_0201E9C4 = ctx.R7;
            uint l_0201E9C8 = 0;
            // An add of zero acts as a flag-setting move. Because the sum equals the input, C and
            // V always come out false, and N and Z follow R7. Here R2 becomes the buffer address.
            uint l_0201E9C8_1 = l_0201E9C4 + l_0201E9C8;
            ctx.N = (int)l_0201E9C8_1 < 0;
            ctx.Z = l_0201E9C8_1 == 0;
            ctx.C = l_0201E9C8_1 < l_0201E9C4;
            ctx.V = ((int)((l_0201E9C4 ^ l_0201E9C8_1) & (l_0201E9C8 ^ l_0201E9C8_1)) < 0);
            ctx.R2 = l_0201E9C8_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34259692u, true);
            ctx.R14 = 34244429;
            Recomp.PushActiveCall(34244428u);
            // The call gets R0 set to word 24 of the object, the caller's R1 unchanged, and R2
            // pointing at the local buffer.
            Funcs.FUN_020AC2EC(ctx);
            Recomp.PopActiveCall();
            // If an unwind is passing through and cannot resume at this call site, the method
            // returns at once and leaves the frame as it is.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244428u)) return;
            L_0201E9CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244416u, 2, true);
            uint l_ret_0201E9D0 = ctx.R0;
            // A zero result skips the address computation and goes to the path that returns 0.
            ctx.Z = l_ret_0201E9D0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34244472u, true);
                goto L_0201E9F8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34244416u, 5, true);
            ctx.R0 = 2;
            ctx.R2 = Loads.Word(ctx.R13 + 4u);
            // The mask is 2 << 24, which is bit 25, tested against the buffer's second word. A set
            // bit keeps the load of word 32, and a clear bit branches to the load of word 44.
            ctx.R0 = ctx.R0 << 24;
            uint l_0201E9EC = ctx.R0 & ctx.R2;
            ctx.Z = l_0201E9EC == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34244446u, true);
                goto L_0201E9DE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34244416u, 2, true);
            ctx.R1 = Loads.Word(ctx.R5 + 32u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34244448u, true);
            goto L_0201E9E0;
            L_0201E9DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244416u, 1, true);
            ctx.R1 = Loads.Word(ctx.R5 + 44u);
            L_0201E9E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244448u, 7, true);
            // A left shift by 8 followed by a right shift by 4 keeps the low 24 bits and
            // multiplies them by 16. For example, a word of 0xFF000003 gives 0x30, so R1 becomes
            // base + 0x30 + 8.
            ctx.R0 = ctx.R2 << 8;
            ctx.R0 = ctx.R0 >> 4;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R1 = ctx.R1 + 8u;
            uint l_0201E9EC_1 = ctx.R4;
            uint l_0201E9F0 = 0;
            uint l_0201E9F0_1 = l_0201E9EC_1 + l_0201E9F0;
            ctx.N = (int)l_0201E9F0_1 < 0;
            ctx.Z = l_0201E9F0_1 == 0;
            ctx.C = l_0201E9F0_1 < l_0201E9EC_1;
            ctx.V = ((int)((l_0201E9EC_1 ^ l_0201E9F0_1) & (l_0201E9F0 ^ l_0201E9F0_1)) < 0);
            // FUN_020A4174 receives the caller's original R2 in R0 and the computed address in R1.
            ctx.R0 = l_0201E9F0_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
    ctx.R14 = 34244463;
    Recomp.PushActiveCall(34244462u);
    Funcs.FUN_020A4174(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244462u)) return;
            L_0201E9EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244448u, 3, true);
            // The local buffer is passed to FUN_020A414C on the success path as well. Both paths
            // make this call before returning.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
    ctx.R14 = 34244469;
    Recomp.PushActiveCall(34244468u);
    Funcs.FUN_020A414C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244468u)) return;
            L_0201E9F4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34244448u, 2, true);
            // This is a flag-setting move of 1, so N and Z are both false. R0 = 1 is the success
            // result.
            ctx.N = 1 < 0;
            ctx.Z = 1u == 0;
            ctx.R0 = 1u;
            uint l_201E9F8;
            uint l_201E9FC;
            uint l_201EA00;
            uint l_201EA04;
            uint l_201EA08;
            uint l_201EA0C;
            uint l_201EA10;
            uint l_201EA14_1 = ctx.R13;
            l_201E9F8 = l_201EA14_1;
            l_201E9FC = l_201EA14_1 + 4u;
            l_201EA00 = l_201EA14_1 + 8u;
            l_201EA04 = l_201EA14_1 + 12u;
            l_201EA08 = l_201EA14_1 + 16u;
            l_201EA0C = l_201EA14_1 + 20u;
            l_201EA10 = l_201EA14_1 + 24u;
            uint r14_target = l_201EA14_1 + 28u;
            // The pop restores R1 to R7 from the eight-word frame, including the reused buffer
            // words, and the final word becomes the return PC.
            ctx.R1 = Memory.Read32(l_201E9F8);
            ctx.R2 = Memory.Read32(l_201E9FC);
            ctx.R3 = Memory.Read32(l_201EA00);
            ctx.R4 = Memory.Read32(l_201EA04);
            ctx.R5 = Memory.Read32(l_201EA08);
            ctx.R6 = Memory.Read32(l_201EA0C);
            ctx.R7 = Memory.Read32(l_201EA10);
            uint pc = Memory.Read32(r14_target);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l_201E9F8, 8, false);
            ctx.R13 = l_201EA14_1 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0u);
            // A popped PC that is not the caller's return address is handled as a jump. It may
            // land on one of this method's labels, which is an error if it lands on no label
            // inside the checked range, or it may be dispatched elsewhere.
            if ((pc & ~1u) != target) {
                switch (pc & ~1u) {
                    case 34244446: goto L_0201E9DE;
                    case 34244448: goto L_0201E9E0;
                    case 34244472: goto L_0201E9F8;
                }
            if ((pc & ~1u) is >= 34244406 and < 34244488) throw Recomp.JumpError("FUN_020A8734", 34244470u, pc);
            uint ret_target = ctx.R14;
            // The R14 value is captured before IndirectJump runs the code at pc, and TailJump is
            // then given that R14 and the entry return target.
            Recomp.IndirectJump(ctx, pc);
            Recomp.TailJump(ctx, ret_target, target);
            }
            // The Thumb state bit, CPSR bit 5, follows bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pc & 1u) << 5, 0x000000FF);
            return;
            // The failure path starts here. R7 still holds the buffer address taken right after
            // the prologue, so FUN_020A414C gets the same buffer as on the success path.
            L_0201E9F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244448u, 3, true);
            uint l_0201EA04_1 = ctx.R7;
            uint l_0201EA08_1 = 0;
            uint l_0201EA0C_1 = l_0201EA04_1 + l_0201EA08_1;
            ctx.N = (int)l_0201EA0C_1 < 0;
            ctx.Z = l_0201EA0C_1 == 0;
            ctx.C = l_0201EA0C_1 < l_0201EA04_1;
            ctx.V = ((int)((l_0201EA04_1 ^ l_0201EA0C_1) & (l_0201EA08_1 ^ l_0201EA0C_1)) < 0);
            ctx.R0 = l_0201EA0C_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
    ctx.R14 = 34244479;
    Recomp.PushActiveCall(34244478u);
    Funcs.FUN_020A414C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244478u)) return;
            L_0201E9FE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34244448u, 1, true) + CPUTiming.FetchCycles(34244480u, 1, true);
            uint l_0201EA08_2 = ctx.R6;
            uint l_0201EA0C_2 = 0;
            uint l_0201EA10_1 = l_0201EA08_2 + l_0201EA0C_2;
            ctx.N = (int)l_0201EA10_1 < 0;
            ctx.Z = l_0201EA10_1 == 0;
            ctx.C = l_0201EA10_1 < l_0201EA08_2;
            ctx.V = ((int)((l_0201EA08_2 ^ l_0201EA10_1) & (l_0201EA0C_2 ^ l_0201EA10_1)) < 0);
            // R6 was set to 0 in the prologue, so R0 returns 0. This add of zero also leaves C and
            // V false.
            ctx.R0 = l_0201EA10_1;
            uint l_201EA28;
            uint l_201EA24;
            uint l_201EA20;
            uint l_201EA1C;
            uint l_201EA18;
            uint l_201EA14;
            uint l_201EA10_2;
            uint l_201EA10_3 = ctx.R13;
            l_201EA28 = l_201EA10_3;
            l_201EA24 = l_201EA10_3 + 4u;
            l_201EA20 = l_201EA10_3 + 8u;
            l_201EA1C = l_201EA10_3 + 12u;
            l_201EA18 = l_201EA10_3 + 16u;
            l_201EA14 = l_201EA10_3 + 20u;
            l_201EA10_2 = l_201EA10_3 + 24u;
            uint r14_target_1 = l_201EA10_3 + 28u;
            ctx.R1 = Memory.Read32(l_201EA28);
            ctx.R2 = Memory.Read32(l_201EA24);
            ctx.R3 = Memory.Read32(l_201EA20);
            ctx.R4 = Memory.Read32(l_201EA1C);
            ctx.R5 = Memory.Read32(l_201EA18);
            ctx.R6 = Memory.Read32(l_201EA14);
            ctx.R7 = Memory.Read32(l_201EA10_2);
            // This epilogue repeats the success path's pop and return handling, with its own
            // JumpError site.
            uint pc_1 = Memory.Read32(r14_target_1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l_201EA28, 8, false);
            ctx.R13 = l_201EA10_3 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc_1, (pc_1 & 1u) != 0u);
            if ((pc_1 & ~1u) != target) {
                switch (pc_1 & ~1u) {
                    case 34244446: goto L_0201E9DE;
                    case 34244448: goto L_0201E9E0;
                    case 34244472: goto L_0201E9F8;
                }
            if ((pc_1 & ~1u) is >= 34244406 and < 34244488) throw Recomp.JumpError("FUN_020A8734", 34244480u, pc_1);
            uint ret_target_1 = ctx.R14;
            Recomp.IndirectJump(ctx, pc_1);
            Recomp.TailJump(ctx, ret_target_1, target);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pc_1 & 1u) << 5, 0x000000FF);
        }

        /// <summary>
        /// Resets an object passed in R0 and links it to R1. Words 12, 16, 32 and 36 are cleared,
        /// word 20 is set to R1, word 24 is copied from word 24 of the object at word 28, and the
        /// counter at word 4 of that object is incremented. FUN_020ABB24 then gets R1 + 68 in R0
        /// and the object in R1, and its R0 is returned unchanged.
        /// </summary>
        public static void FUN_020A8788(RecompContext ctx)
        {
            Recomp.NoteEntry(34244488u);
            uint target = ctx.R14 & 0xFFFFFFFEu;
            // This method has one call site. Resuming there skips the whole body and goes straight
            // to the epilogue.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34244528u)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(34244480u, 12, true) + CPUTiming.FetchCycles(34244512u, 8, true);
            Recomp.NoteBlock(ctx, 34244488u);

            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34244488u);
            uint l_202B828;
            uint l_202B82C;
            uint r13_SP_1 = ctx.R13;
            l_202B828 = r13_SP_1 - 8u;
            l_202B82C = r13_SP_1 - 4u;
            Memory.Write32(l_202B828, ctx.R4);
            // Only R4 and LR are pushed, which is two words, so the epilogue pops R4 and PC from
            // SP and SP+4.
            Memory.Write32(l_202B82C, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l_202B828, 2, true);
            ctx.R13 = r13_SP_1 - 8u;
            ctx.R2 = ctx.R0;
            ctx.R0 = 0;
            // R0 is zeroed first and reused as the value that clears every reset field below.
            ctx.R4 = Loads.Word(ctx.R2 + 28u);
            Memory.Write32(ctx.R2 + 32u, ctx.R0);
            Memory.Write32(ctx.R2 + 36u, ctx.R0);
            ctx.R3 = Loads.Word(ctx.R4 + 4u);
            // This is a read-modify-write of word 4 in the object that word 28 points to. It has
            // no overflow check, so 0xFFFFFFFF wraps to 0.
            ctx.R3 = ctx.R3 + 1u;
            Memory.Write32(ctx.R4 + 4u, ctx.R3);
            // Word 28 is read again after the increment before word 24 of the linked object is
            // loaded. That value is stored into the object's own word 24 just before the call.
            ctx.R3 = Loads.Word(ctx.R2 + 28u);
            ctx.R3 = Loads.Word(ctx.R3 + 24u);
            Memory.Write32(ctx.R2 + 20u, ctx.R1);
            // The caller's R1 is stored unmodified in word 20 before the 68-byte offset is applied
            // for the call argument.
            ctx.R1 = ctx.R1 + 68u;
            Memory.Write32(ctx.R2 + 12u, ctx.R0);
            Memory.Write32(ctx.R2 + 16u, ctx.R0);
            ctx.R0 = ctx.R1;
            uint l_0201EA18 = ctx.R2;
            uint l_0201EA1C = 0;
            uint l_0201EA20 = l_0201EA18 + l_0201EA1C;
            ctx.N = (int)l_0201EA20 < 0;
            ctx.Z = l_0201EA20 == 0;
            ctx.C = l_0201EA20 < l_0201EA18;
            ctx.V = ((int)((l_0201EA18 ^ l_0201EA20) & (l_0201EA1C ^ l_0201EA20)) < 0);
            // This is a flag-setting move of the object pointer into R1, so C and V are false.
            ctx.R1 = l_0201EA20;
            Memory.Write32(ctx.R2 + 24u, ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(34257700u, true);
    ctx.R14 = 34244529;
    Recomp.PushActiveCall(34244528u);
    Funcs.FUN_020ABB24(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244528u)) return;
            }
            // The return value in R0 is whatever FUN_020ABB24 left there. The epilogue only
            // restores R4 and loads PC.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34244512u, 1, true);
            uint l_0201EA1C_1;
            uint r13_SP_2;
            uint l_0201EA24;
            uint l_ret_0201EA1C = ctx.R13;
            r13_SP_2 = l_ret_0201EA1C;
            l_0201EA1C_1 = l_ret_0201EA1C;
            l_0201EA24 = l_ret_0201EA1C + 4u;
            ctx.R4 = Memory.Read32(l_0201EA1C_1);
            uint pc = Memory.Read32(l_0201EA24);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l_0201EA1C_1, 2, false);
            ctx.R13 = r13_SP_2 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0u);
            // A popped PC other than the caller's return address throws JumpError if it falls in
            // the checked range. Otherwise it goes through IndirectJump and TailJump.
            if ((pc & ~1u) != target) {
            if ((pc & ~1u) is >= 34244490 and < 34244530) throw Recomp.JumpError("FUN_020A8788", 34244528u, pc);
            uint ret_target_2 = ctx.R14;
            Recomp.IndirectJump(ctx, pc);
            Recomp.TailJump(ctx, ret_target_2, target);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pc & 1u) << 5, 0x000000FF);
        }

        /// <summary>
        /// Sets up an object in R0 using R1, a descriptor in R2 and a value in R3, and returns the
        /// object in R0. It calls FUN_020A8818, stores constants, and initialises the array at
        /// offset 44 through FUN_0201ABF0. It then runs FUN_020A46E4 once per descriptor entry and
        /// finishes with FUN_020A8788, passing the object and the saved R1.
        /// </summary>
        public static void FUN_020A87B4(RecompContext ctx)
        {
            Recomp.NoteEntry(34244532u);
            uint target = ctx.R14 & 0xFFFFFFFEu;
            // There are six resume points: one after each of the five calls and one at the loop
            // test. A resume jumps straight to the matching label.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34244546u)) goto L_0201EA42;
                if (Recomp.TakePendingResume(34244568u)) goto L_0201EA58;
                if (Recomp.TakePendingResume(34244582u)) goto L_0201EA66;
                if (Recomp.TakePendingResume(34244600u)) goto L_0201EA78;
                if (Recomp.TakePendingResume(34244602u)) goto L_0201EA7A;
                if (Recomp.TakePendingResume(34244614u)) goto L_0201EA86;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34244512u, 6, true) + CPUTiming.FetchCycles(34244544u, 1, true);
            Recomp.NoteBlock(ctx, 34244532u);

            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34244532u);
            uint l_202B878;
            uint l_202B87C;
            uint l_202B880;
            uint l_202B884;
            uint l_202B888;
            uint l_202B88C;
            uint l_202B890;
            uint r13_SP_3 = ctx.R13;
            l_202B878 = r13_SP_3 - 32u;
            l_202B87C = r13_SP_3 - 28u;
            l_202B880 = r13_SP_3 - 24u;
            l_202B884 = r13_SP_3 - 20u;
            l_202B888 = r13_SP_3 - 16u;
            l_202B88C = r13_SP_3 - 12u;
            l_202B890 = r13_SP_3 - 8u;
            Memory.Write32(l_202B878, ctx.R1);
            Memory.Write32(l_202B87C, ctx.R2);
            Memory.Write32(l_202B880, ctx.R3);
            Memory.Write32(l_202B884, ctx.R4);
            Memory.Write32(l_202B888, ctx.R5);
            Memory.Write32(l_202B88C, ctx.R6);
            Memory.Write32(l_202B890, ctx.R7);
            Memory.Write32(ctx.R13 - 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l_202B878, 8, true);
            ctx.R13 = r13_SP_3 - 32u;
            ctx.R5 = ctx.R0;
            // The caller's R1 is stored in the frame slot that held the saved R2. It is reloaded
            // as the second argument to FUN_020A8788 and is also popped back into R2 at exit.
            Memory.Write32(ctx.R13 + 4u, ctx.R1);
            ctx.R4 = ctx.R2;
            uint l_0201EA24_1 = ctx.R3;
            uint l_0201EA28_1 = 0;
            uint l_0201EA2C = l_0201EA24_1 + l_0201EA28_1;
            ctx.N = (int)l_0201EA2C < 0;
            ctx.Z = l_0201EA2C == 0;
            ctx.C = l_0201EA2C < l_0201EA24_1;
            ctx.V = ((int)((l_0201EA24_1 ^ l_0201EA2C) & (l_0201EA28_1 ^ l_0201EA2C)) < 0);
            // R6 temporarily holds the caller's R3 through an add of zero, which clears C and V.
            // It is later written to word 40 and then reused as the loop bound.
            ctx.R6 = l_0201EA2C;
            Scheduler.Cycles += CPUTiming.JumpCycles(34244632u, true);
    ctx.R14 = 34244547;
    Recomp.PushActiveCall(34244546u);
    // FUN_020A8818 receives R0 to R3 exactly as they arrived, because only R5, R4 and R6 were
    // copied and the stack slot was written.
    Funcs.FUN_020A8818(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244546u)) return;
            L_0201EA42:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244544u, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34244620u);
            // Word 0 of the object is set to this constant. Another constant goes into the slot at
            // SP, overwriting the saved R1, and a third constant is placed in R3 before the call.
            ctx.R0 = 34642908u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34244624u);
            ctx.R3 = 34242209u;
            Memory.Write32(ctx.R5 + 0, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34244628u);
            ctx.R0 = 34226509u;
            ctx.R1 = 1u;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = ctx.R5;
            uint l_0201EA60 = ctx.R0;
            uint l_0201EA64 = 44u;
            // R0 becomes the object + 44 and R2 becomes 8. C and V come from the add and N and Z
            // from the move of 8, so the flags reflect two different steps.
            uint l_0201EA64_1 = l_0201EA60 + l_0201EA64;
            ctx.C = l_0201EA64_1 < l_0201EA60;
            ctx.V = ((int)((l_0201EA60 ^ l_0201EA64_1) & (l_0201EA64 ^ l_0201EA64_1)) < 0);
            ctx.R0 = l_0201EA64_1;
            uint l_0201EA65 = 8u;
            ctx.N = (int)l_0201EA65 < 0;
            ctx.Z = l_0201EA65 == 0;
            ctx.R2 = l_0201EA65;
            Scheduler.Cycles += CPUTiming.JumpCycles(33663984u, true);
    ctx.R14 = 34244569;
    Recomp.PushActiveCall(34244568u);
    // FUN_0201ABF0 receives the array address at offset 44, R1 = 1, R2 = 8, and the prepared R3
    // and stack word.
    Funcs.FUN_0201ABF0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244568u)) return;
            L_0201EA58:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244544u, 4, true) + CPUTiming.FetchCycles(34244576u, 3, true);
            ctx.R7 = ctx.R5;
            // The descriptor goes into word 28 and the caller's R3 into word 40. Word 36 of the
            // descriptor becomes the loop count, with R4 as the index from 0 and R7 as the array
            // base.
            Memory.Write32(ctx.R5 + 28u, ctx.R4);
            Memory.Write32(ctx.R5 + 40u, ctx.R6);
            ctx.R6 = Loads.Word(ctx.R4 + 36u);
            ctx.R4 = 0;
            ctx.R7 = ctx.R7 + 44u;
            // The jump enters at the test, so a count of 0 runs no iterations.
            Scheduler.Cycles += CPUTiming.JumpCycles(34244602u, true);
            goto L_0201EA7A;
            L_0201EA66:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244576u, 3, true);
            // Each pass through the loop head notes the block and may service scheduler events.
            Recomp.NoteBlock(ctx, 34244582u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34244582u);
            // Array entries are 8 bytes apart, so R0 = base + i*8. The call is skipped only when
            // that sum is zero, which happens only if the address wraps.
            ctx.R0 = ctx.R4 << 3;
            uint l_0201EA78 = ctx.R7 + ctx.R0;
            ctx.Z = l_0201EA78 == 0;
            ctx.R0 = l_0201EA78;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34244600u, true);
                goto L_0201EA78;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34244576u, 6, true);
            // The descriptor is read again from word 28 on each pass. Its word 32 is a table whose
            // entries are 16 bytes apart, so R1 = table + i*16.
            ctx.R1 = Loads.Word(ctx.R5 + 28u);
            ctx.R2 = Loads.Word(ctx.R1 + 32u);
            ctx.R1 = ctx.R4 << 4;
            uint l_0201EA84 = ctx.R2;
            uint l_0201EA88 = ctx.R1;
            uint l_0201EA88_1 = l_0201EA84 + l_0201EA88;
            ctx.N = (int)l_0201EA88_1 < 0;
            ctx.Z = l_0201EA88_1 == 0;
            ctx.C = l_0201EA88_1 < l_0201EA84;
            ctx.V = ((int)((l_0201EA84 ^ l_0201EA88_1) & (l_0201EA88 ^ l_0201EA88_1)) < 0);
            ctx.R1 = l_0201EA88_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34227940u, true);
    ctx.R14 = 34244601;
    Recomp.PushActiveCall(34244600u);
    // Each call pairs array entry i with table entry i. For a count of 3 and a table at T, the
    // pairs are object+44 with T, object+52 with T+16, and object+60 with T+32.
    Funcs.FUN_020A46E4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244600u)) return;
            L_0201EA78:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244576u, 1, true);
            // Both the call path and the skip path arrive here and advance the index.
            ctx.R4 = ctx.R4 + 1u;
            L_0201EA7A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244576u, 2, true);
            uint l_0201EA7A = ctx.R4;
            uint l_0201EA7E = ctx.R6;
            // This is an unsigned compare. The loop continues while the index is below the count,
            // and ends when the index reaches the count, or at once when the count is 0.
            ctx.C = l_0201EA7A >= l_0201EA7E;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34244582u, true);
                goto L_0201EA66;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34244576u, 1, true) + CPUTiming.FetchCycles(34244608u, 3, true);
            // FUN_020A8788 receives the object in R0 and the caller's original R1, which was kept
            // at SP+4.
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            uint l_0201EA8A = ctx.R5;
            uint l_0201EA8E = 0;
            uint l_0201EA92 = l_0201EA8A + l_0201EA8E;
            ctx.N = (int)l_0201EA92 < 0;
            ctx.Z = l_0201EA92 == 0;
            ctx.C = l_0201EA92 < l_0201EA8A;
            ctx.V = ((int)((l_0201EA8A ^ l_0201EA92) & (l_0201EA8E ^ l_0201EA92)) < 0);
            ctx.R0 = l_0201EA92;
            Scheduler.Cycles += CPUTiming.JumpCycles(34244488u, true);
    ctx.R14 = 34244615;
    Recomp.PushActiveCall(34244614u);
    Funcs.FUN_020A8788(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244614u)) return;
            L_0201EA86:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34244608u, 2, true);
            uint l_0201EA98 = ctx.R5;
            uint l_0201EA9C = 0;
            uint l_0201EAA0_1 = l_0201EA98 + l_0201EA9C;
            ctx.N = (int)l_0201EAA0_1 < 0;
            ctx.Z = l_0201EAA0_1 == 0;
            ctx.C = l_0201EAA0_1 < l_0201EA98;
            ctx.V = ((int)((l_0201EA98 ^ l_0201EAA0_1) & (l_0201EA9C ^ l_0201EAA0_1)) < 0);
            // R0 returns the object pointer through a flag-setting move that clears C and V.
            ctx.R0 = l_0201EAA0_1;
            uint l_201EABC;
            uint l_201EAB8;
            uint l_201EAB4;
            uint l_201EAB0;
            uint l_201EAAC;
            uint l_201EAA8;
            uint l_201EAA4;
            uint l_201EAA0_3 = ctx.R13;
            l_201EABC = l_201EAA0_3;
            l_201EAB8 = l_201EAA0_3 + 4u;
            l_201EAB4 = l_201EAA0_3 + 8u;
            l_201EAB0 = l_201EAA0_3 + 12u;
            l_201EAAC = l_201EAA0_3 + 16u;
            l_201EAA8 = l_201EAA0_3 + 20u;
            l_201EAA4 = l_201EAA0_3 + 24u;
            uint r14_target_3 = l_201EAA0_3 + 28u;
            ctx.R1 = Memory.Read32(l_201EABC);
            ctx.R2 = Memory.Read32(l_201EAB8);
            ctx.R3 = Memory.Read32(l_201EAB4);
            ctx.R4 = Memory.Read32(l_201EAB0);
            ctx.R5 = Memory.Read32(l_201EAAC);
            ctx.R6 = Memory.Read32(l_201EAA8);
            ctx.R7 = Memory.Read32(l_201EAA4);
            // The pop loads R1 from the constant at SP and R2 from the caller's R1 at SP+4. R3 to
            // R7 are restored, and the top word becomes the return PC.
            uint pc = Memory.Read32(r14_target_3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l_201EABC, 8, false);
            ctx.R13 = l_201EAA0_3 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0u);
            if ((pc & ~1u) != target) {
                switch (pc & ~1u) {
                    case 34244582: goto L_0201EA66;
                    case 34244600: goto L_0201EA78;
                    case 34244602: goto L_0201EA7A;
                }
            // A popped PC that matches a loop label resumes the loop. Any other PC inside this
            // checked range throws JumpError.
            if ((pc & ~1u) is >= 34244534 and < 34244632) throw Recomp.JumpError("FUN_020A87B4", 34244616u, pc);
            uint ret_target_3 = ctx.R14;
            Recomp.IndirectJump(ctx, pc);
            Recomp.TailJump(ctx, ret_target_3, target);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pc & 1u) << 5, 0x000000FF);
        }
    }
}
