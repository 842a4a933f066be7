/*
 * Walks one object whose address arrives in R0 and passes its contents out through a fixed
 * sequence of calls. Tags and fields go to FUN_020A93E8 with a pointer in R3 and a byte count in
 * stack slot 0. Sub-structures go to FUN_020A9474, and child objects go back into this same
 * method. Eight counts are copied into the frame first and then bound every table loop. R4, R7 and
 * frame slot 4 carry the three pass-through arguments. Every call's R0 is tested, and a zero jumps
 * to one shared exit that returns 0.
 */
using System;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

        /// <summary>
        /// Writes the object at R0 section by section. R1 is kept in R4, R2 in frame slot 4 and R3
        /// in R7. Those three are passed unchanged to every write call and to the nested call for
        /// child entries. It returns 0 as soon as any call returns 0; otherwise R0 holds the result
        /// of the last write.
        /// </summary>
        public static void FUN_020A98D8(LibRecomp.RecompContext ctx) {
            // Entry is noted before the resume check, so a fresh call and a re-entry after an
            // unwind both pass through this hook once.
            Recomp.NoteEntry(0x020A98D8u);
            // Bit 0 of the caller's LR marks Thumb state. It is cleared so the value popped at the
            // end can be compared by address alone.
            uint __retAddr = ctx.R14 & 0xFFFFFFFEu;
            // Re-entry after an unwind. Each address is a call's return site or a loop head, and
            // control jumps straight to its label with registers and frame still holding their
            // earlier state. Adding or removing a call means keeping this list, the labels and the
            // return switch below in step.
            if (Recomp.HasPendingResume) {
                // A pending resume at 0x020A9916 lands on the zero test of the first tag write's
                // result. None of the setup before that call runs again, so the counts in slots 76
                // to 104 and the caller's R2 in slot 4 must still be in the frame.
                if (Recomp.TakePendingResume(0x020A9916u)) goto label0;
                // 0x020A991A is the shared failure block, so resuming here sets R0 to 0 and goes
                // straight to the epilogue without writing anything else.
                if (Recomp.TakePendingResume(0x020A991Au)) goto label1;
                // 0x020A991E is the start of the two FUN_020A9474 header calls. It is a branch
                // target, not a return site, and it is also listed in the return switch in the
                // epilogue.
                if (Recomp.TakePendingResume(0x020A991Eu)) goto label2;
                if (Recomp.TakePendingResume(0x020A992Cu)) goto label3;
                if (Recomp.TakePendingResume(0x020A9932u)) goto label4;
                if (Recomp.TakePendingResume(0x020A9940u)) goto label5;
                if (Recomp.TakePendingResume(0x020A9946u)) goto label6;
                if (Recomp.TakePendingResume(0x020A9958u)) goto label7;
                if (Recomp.TakePendingResume(0x020A995Eu)) goto label8;
                if (Recomp.TakePendingResume(0x020A996Cu)) goto label9;
                if (Recomp.TakePendingResume(0x020A9972u)) goto label10;
                if (Recomp.TakePendingResume(0x020A9980u)) goto label11;
                if (Recomp.TakePendingResume(0x020A9986u)) goto label12;
                if (Recomp.TakePendingResume(0x020A9994u)) goto label13;
                if (Recomp.TakePendingResume(0x020A999Au)) goto label14;
                if (Recomp.TakePendingResume(0x020A99A8u)) goto label15;
                if (Recomp.TakePendingResume(0x020A99AEu)) goto label16;
                if (Recomp.TakePendingResume(0x020A99BCu)) goto label17;
                if (Recomp.TakePendingResume(0x020A99C2u)) goto label18;
                if (Recomp.TakePendingResume(0x020A99D0u)) goto label19;
                if (Recomp.TakePendingResume(0x020A99D6u)) goto label20;
                if (Recomp.TakePendingResume(0x020A99E4u)) goto label21;
                if (Recomp.TakePendingResume(0x020A99EAu)) goto label22;
                if (Recomp.TakePendingResume(0x020A99F8u)) goto label23;
                if (Recomp.TakePendingResume(0x020A99FEu)) goto label24;
                if (Recomp.TakePendingResume(0x020A9A10u)) goto label25;
                if (Recomp.TakePendingResume(0x020A9A16u)) goto label26;
                // 0x020A9A1A is the head of the loop over the +56 table. The loop keeps its
                // counter in slot 16 and re-reads the base from +60, so a resume here needs only
                // the frame and R4, R5 and R7.
                if (Recomp.TakePendingResume(0x020A9A1Au)) goto label27;
                if (Recomp.TakePendingResume(0x020A9A2Cu)) goto label28;
                if (Recomp.TakePendingResume(0x020A9A32u)) goto label29;
                // 0x020A9A36 is the shared store-and-test point of the +56 loop. Resuming here
                // stores whatever R0 holds into slot 16 as the counter before comparing it with
                // slot 104.
                if (Recomp.TakePendingResume(0x020A9A36u)) goto label30;
                if (Recomp.TakePendingResume(0x020A9A54u)) goto label31;
                if (Recomp.TakePendingResume(0x020A9A5Au)) goto label32;
                if (Recomp.TakePendingResume(0x020A9A5Eu)) goto label33;
                if (Recomp.TakePendingResume(0x020A9A70u)) goto label34;
                if (Recomp.TakePendingResume(0x020A9A76u)) goto label35;
                if (Recomp.TakePendingResume(0x020A9A7Au)) goto label36;
                if (Recomp.TakePendingResume(0x020A9A98u)) goto label37;
                if (Recomp.TakePendingResume(0x020A9A9Eu)) goto label38;
                // 0x020A9AA2 heads the 20-byte record loop for the +80 count. The record offset is
                // recomputed from slot 28 on entry, so slot 12 does not need to be valid when
                // resuming here.
                if (Recomp.TakePendingResume(0x020A9AA2u)) goto label39;
                if (Recomp.TakePendingResume(0x020A9ABEu)) goto label40;
                if (Recomp.TakePendingResume(0x020A9AC4u)) goto label41;
                if (Recomp.TakePendingResume(0x020A9AD6u)) goto label42;
                if (Recomp.TakePendingResume(0x020A9ADCu)) goto label43;
                if (Recomp.TakePendingResume(0x020A9AEEu)) goto label44;
                if (Recomp.TakePendingResume(0x020A9AF4u)) goto label45;
                if (Recomp.TakePendingResume(0x020A9AF8u)) goto label46;
                if (Recomp.TakePendingResume(0x020A9B16u)) goto label47;
                if (Recomp.TakePendingResume(0x020A9B1Cu)) goto label48;
                // 0x020A9B20 heads the +40 record loop. That loop copies the base from +44 into
                // slot 20 at its start, so a resume here uses the value of +44 at that moment.
                if (Recomp.TakePendingResume(0x020A9B20u)) goto label49;
                if (Recomp.TakePendingResume(0x020A9B3Cu)) goto label50;
                if (Recomp.TakePendingResume(0x020A9B42u)) goto label51;
                if (Recomp.TakePendingResume(0x020A9B58u)) goto label52;
                if (Recomp.TakePendingResume(0x020A9B5Eu)) goto label53;
                if (Recomp.TakePendingResume(0x020A9B74u)) goto label54;
                if (Recomp.TakePendingResume(0x020A9B7Au)) goto label55;
                if (Recomp.TakePendingResume(0x020A9B90u)) goto label56;
                if (Recomp.TakePendingResume(0x020A9B96u)) goto label57;
                if (Recomp.TakePendingResume(0x020A9B9Au)) goto label58;
                if (Recomp.TakePendingResume(0x020A9BB8u)) goto label59;
                if (Recomp.TakePendingResume(0x020A9BBEu)) goto label60;
                if (Recomp.TakePendingResume(0x020A9BD0u)) goto label61;
                if (Recomp.TakePendingResume(0x020A9BDCu)) goto label62;
                if (Recomp.TakePendingResume(0x020A9BEEu)) goto label63;
                if (Recomp.TakePendingResume(0x020A9BF4u)) goto label64;
                if (Recomp.TakePendingResume(0x020A9C06u)) goto label65;
                if (Recomp.TakePendingResume(0x020A9C0Cu)) goto label66;
                if (Recomp.TakePendingResume(0x020A9C1Eu)) goto label67;
                if (Recomp.TakePendingResume(0x020A9C24u)) goto label68;
                if (Recomp.TakePendingResume(0x020A9C38u)) goto label69;
                if (Recomp.TakePendingResume(0x020A9C3Eu)) goto label70;
                if (Recomp.TakePendingResume(0x020A9C50u)) goto label71;
                if (Recomp.TakePendingResume(0x020A9C56u)) goto label72;
                // 0x020A9C5A heads the nested-entry loop. Unlike the table loops, its counter
                // lives in R6 rather than in the frame, so a resume here depends on R6 still
                // holding the entry index.
                if (Recomp.TakePendingResume(0x020A9C5Au)) goto label73;
                if (Recomp.TakePendingResume(0x020A9C6Cu)) goto label74;
                if (Recomp.TakePendingResume(0x020A9C72u)) goto label75;
                if (Recomp.TakePendingResume(0x020A9C74u)) goto label76;
                // 0x020A9C8C follows the write of the 4-byte field at +28, the first of the three
                // closing field writes.
                if (Recomp.TakePendingResume(0x020A9C8Cu)) goto label77;
                if (Recomp.TakePendingResume(0x020A9C92u)) goto label78;
                if (Recomp.TakePendingResume(0x020A9CA4u)) goto label79;
                if (Recomp.TakePendingResume(0x020A9CAAu)) goto label80;
                // 0x020A9CBA is the common exit, reached after the last field write or from the
                // failure block.
                if (Recomp.TakePendingResume(0x020A9CBAu)) goto label81;
            }
            // The block's instructions are charged per 32-byte aligned region they fall in.
            // Starting at 0x020A98D8, 4 halfword instructions fall before 0x020A98E0, 16 fill the
            // region up to 0x020A9900, and 11 more follow. The block runs up to the first call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A98C0u, 4, true) + CPUTiming.FetchCycles(0x020A98E0u, 16, true) + CPUTiming.FetchCycles(0x020A9900u, 11, true);
            // Marks the start of the entry block for the runtime before the scheduler gets a
            // chance to run events.
            Recomp.NoteBlock(ctx, 0x020A98D8u);
            // Due scheduler events run here, before any caller register is saved.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A98D8u);
            // Saves R4-R7 and LR. R4, R5 and R7 must survive every call below, and the same save
            // in a nested call keeps this level's loop counter in R6.
            ctx.R13 = ((uint)ctx.R13 - 20u);
            // Push order puts R4 at the lowest address and LR at offset 16. The epilogue reads
            // them back at the same offsets after first discarding the 108-byte frame, so the two
            // adjustments of R13 must stay paired.
            Memory.Write32((ctx.R13 + 0u), ctx.R4);
            Memory.Write32((ctx.R13 + 4u), ctx.R5);
            Memory.Write32((ctx.R13 + 8u), ctx.R6);
            Memory.Write32((ctx.R13 + 12u), ctx.R7);
            Memory.Write32((ctx.R13 + 16u), ctx.R14);
            // The five stores go to consecutive words, so the cycles saved by the sequential
            // accesses are refunded once for the whole group.
            Scheduler.Cycles -= CPUTiming.SequentialSaving((ctx.R13 + 0u), 5, true);
            // Frame layout of the 108 bytes. Slot 0 is the byte count passed on the stack to
            // FUN_020A93E8. Slot 4 holds the caller's R2. Slots 8, 16, 28 and 32 are loop
            // counters, and slots 12, 20 and 24 hold record offsets and a base. Slots 36 to 72
            // hold tag copies, and slots 76 to 104 hold the captured counts.
            ctx.R13 = ((uint)ctx.R13 - 108u);
            // R5 holds the object base for the whole body. Every field address below is R5 plus a
            // fixed offset. Only the final field write changes R5, and the epilogue then restores
            // the caller's value.
            ctx.R5 = ctx.R0;
            // The counts are read once into the frame here. The same copies are written out as
            // fields and also bound the loops and byte sizes below, so each count in the output
            // matches the number of records that follow it, even if the object changes during a
            // nested call.
            ctx.R0 = Word(ctx.R5 + 56u);
            // R7 holds the caller's R3. It goes out as R1 to FUN_020A93E8 and as R2 to
            // FUN_020A9474, and as R3 to the nested call.
            ctx.R7 = ctx.R3;
            Memory.Write32((ctx.R13 + 104u), ctx.R0);
            ctx.R0 = Word(ctx.R5 + 64u);
            // R4 holds the caller's R1 and becomes R0 of every call below, including the recursive
            // one, where it is passed in R1 so that the child's R4 gets the same value.
            ctx.R4 = ctx.R1;
            Memory.Write32((ctx.R13 + 100u), ctx.R0);
            ctx.R0 = Word(ctx.R5 + 80u);
            // R6 holds the byte count 4 for the header and field writes. The first table loop
            // overwrites it, and from then on the size is set from R0.
            ctx.R6 = 4u;
            // Slot 96 takes the count from +80. It later bounds the 20-byte record loop over the
            // pointer in +84.
            Memory.Write32((ctx.R13 + 96u), ctx.R0);
            ctx.R0 = Word(ctx.R5 + 40u);
            ctx.R1 = ctx.R7;
            // Slot 92 takes the count from +40. It later bounds the second 20-byte record loop,
            // whose base comes from +44.
            Memory.Write32((ctx.R13 + 92u), ctx.R0);
            ctx.R0 = Word(ctx.R5 + 48u);
            // R3 points at slot 72, where the tag is stored just below. The write call receives
            // this address rather than the value, so the store has to happen before the call.
            ctx.R3 = ((uint)ctx.R13 + 72u);
            Memory.Write32((ctx.R13 + 88u), ctx.R0);
            ctx.R0 = Word(ctx.R5 + 96u);
            // R2 is an argument register that each call may change, so it is kept in the frame and
            // reloaded before every call.
            Memory.Write32((ctx.R13 + 4u), ctx.R2);
            // Slot 84 takes the count from +96. It later sizes the inline block at +100.
            Memory.Write32((ctx.R13 + 84u), ctx.R0);
            ctx.R0 = Word(ctx.R5 + 72u);
            // Slot 80 takes the count from +72. It later bounds the nested-entry loop.
            Memory.Write32((ctx.R13 + 80u), ctx.R0);
            ctx.R0 = Word(ctx.R5 + 88u);
            // Slot 76 takes the count from +88. It later sizes the 4-byte-per-item block read
            // through +92.
            Memory.Write32((ctx.R13 + 76u), ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9BD8u);
            // Tag constant from the literal pool. Each section gets its own copy in a separate
            // frame slot, because the write call takes a pointer to the bytes rather than the
            // value.
            ctx.R0 = 0x50415254u;
            Memory.Write32((ctx.R13 + 72u), ctx.R0);
            // The flag-setting add of zero copies R4 into R0 as the first argument. No flag it
            // sets is read before the call.
            uint __tmp0 = (ctx.R4 + 0u);
            ctx.N = (int)__tmp0 < 0;
            ctx.Z = __tmp0 == 0;
            ctx.C = __tmp0 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ __tmp0) & (0u ^ __tmp0)) < 0;
            ctx.R0 = __tmp0;
            // Fifth argument, the byte count, is passed on the stack, so it is stored before every
            // call that needs a size.
            Memory.Write32((ctx.R13 + 0u), ctx.R6);
            // The branch to the callee is charged before the call itself runs, so the callee's own
            // costs add on top.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            // Return address with bit 0 set marks Thumb state; the label right after the call is
            // where a resume for this site lands.
            ctx.R14 = 0x020A9917u;
            Recomp.PushActiveCall(0x020A9916u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            // While an unwind is in progress, this frame either resumes here if it is the target,
            // or returns at once and leaves registers and stack as they are.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9916u)) return;
            label0:;
            // Each block charges the fetch cost of its own instructions before running them, and a
            // taken branch adds JumpCycles for its target. This keeps the cycle total in step with
            // the path actually taken.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9900u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            // A nonzero result continues with the next section. A zero result falls through into
            // the failure block directly below.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Eu, true);
                goto label2;
            }
            // Shared failure exit. Every call that returns 0 branches here, including a failing
            // nested call, so a zero result passes up through every level of recursion and stops
            // all further writes.
            label1:;
            // The failure block is entered by a fall-through here and by a branch from every other
            // zero test, so it charges its own fetch cost and notes its own block start.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9900u, 2, true);
            Recomp.NoteBlock(ctx, 0x020A991Au);
            // Events may run here, before control moves to the exit, as at any other block start.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A991Au);
            { uint __imm = 0u; ctx.N = (int)__imm < 0; ctx.Z = __imm == 0; ctx.R0 = __imm; }
            // The move of 0 into R0 sets Z. The epilogue does not look at it; R0 = 0 is the value
            // the caller receives.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9CBAu, true);
            goto label81;
            // The first section after the header is two FUN_020A9474 calls, on the object at +12
            // and +20. The argument order differs from FUN_020A93E8: here R1 takes the saved R2
            // and R2 takes R7.
            label2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9900u, 1, true) + CPUTiming.FetchCycles(0x020A9920u, 6, true);
            // R3 = R5 + 12. For an object at 0x02200000 the call gets 0x0220000C. The flag-setting
            // add's flags are not used.
            ctx.R3 = ctx.R5;
            // The caller's R2 is reloaded from slot 4 because the first call may have changed R2.
            ctx.R1 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R7;
            { uint __imm = 12u; uint __op1 = ctx.R3; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9474u, true);
            ctx.R14 = 0x020A992Du;
            Recomp.PushActiveCall(0x020A992Cu);
            Funcs.FUN_020A9474(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A992Cu)) return;
            label3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9920u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9932u, true);
                goto label4;
            }
            // A zero result from the first FUN_020A9474 call goes to the shared failure block, so
            // the +20 call and everything after it are skipped.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9920u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9920u, 7, true);
            // Same argument order as the +12 call. Only the offset changes, so for an object at
            // 0x02200000 the pointer becomes 0x02200014.
            ctx.R3 = ctx.R5;
            ctx.R1 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R7;
            { uint __imm = 20u; uint __op1 = ctx.R3; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9474u, true);
            ctx.R14 = 0x020A9941u;
            Recomp.PushActiveCall(0x020A9940u);
            Funcs.FUN_020A9474(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9940u)) return;
            label5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9940u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9946u, true);
                goto label6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9940u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label6:;
            // Second tag, then the eight captured counts in this fixed order: fields +56, +64,
            // +80, +40, +48, +88, +96, +72. Their order in the frame is not the order written, and
            // reordering these calls changes the output layout.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9940u, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9BD8u);
            // The tag constant is reloaded from the literal pool and stored into its own slot, 68,
            // so that slot 72 is left untouched.
            ctx.R0 = 0x50415254u;
            ctx.R2 = Word(ctx.R13 + 4u);
            Memory.Write32((ctx.R13 + 68u), ctx.R0);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            ctx.R3 = ((uint)ctx.R13 + 68u);
            // R6 still holds 4 here, because no table loop has run yet, so the byte count is
            // stored from it.
            Memory.Write32((ctx.R13 + 0u), ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9959u;
            Recomp.PushActiveCall(0x020A9958u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9958u)) return;
            label7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9940u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A995Eu, true);
                goto label8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9940u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9940u, 1, true) + CPUTiming.FetchCycles(0x020A9960u, 6, true);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            // The first count write points at slot 104, the frame copy of field +56. The 4 bytes
            // written are therefore the value read on entry, not the live field.
            ctx.R3 = ((uint)ctx.R13 + 104u);
            Memory.Write32((ctx.R13 + 0u), ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A996Du;
            Recomp.PushActiveCall(0x020A996Cu);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A996Cu)) return;
            label9:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9960u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9972u, true);
                goto label10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9960u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label10:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9960u, 7, true);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            // Slot 100 holds the copy of +64, which later bounds the loop over the pointer in +68.
            ctx.R3 = ((uint)ctx.R13 + 100u);
            Memory.Write32((ctx.R13 + 0u), ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9981u;
            Recomp.PushActiveCall(0x020A9980u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9980u)) return;
            label11:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9980u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9986u, true);
                goto label12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9980u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label12:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9980u, 7, true);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            // Slot 96 holds the copy of +80, which later bounds the 20-byte records read through
            // +84.
            ctx.R3 = ((uint)ctx.R13 + 96u);
            Memory.Write32((ctx.R13 + 0u), ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9995u;
            Recomp.PushActiveCall(0x020A9994u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9994u)) return;
            label13:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9980u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A999Au, true);
                goto label14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9980u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label14:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9980u, 3, true) + CPUTiming.FetchCycles(0x020A99A0u, 4, true);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            // Slot 92 holds the copy of +40, which later bounds the 20-byte records read through
            // +44.
            ctx.R3 = ((uint)ctx.R13 + 92u);
            Memory.Write32((ctx.R13 + 0u), ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A99A9u;
            Recomp.PushActiveCall(0x020A99A8u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A99A8u)) return;
            label15:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A99A0u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A99AEu, true);
                goto label16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A99A0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label16:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A99A0u, 7, true);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            // Slot 88 holds the copy of +48, which later sizes the raw block at the pointer in
            // +52.
            ctx.R3 = ((uint)ctx.R13 + 88u);
            Memory.Write32((ctx.R13 + 0u), ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A99BDu;
            Recomp.PushActiveCall(0x020A99BCu);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A99BCu)) return;
            label17:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A99A0u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A99C2u, true);
                goto label18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A99C0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label18:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A99C0u, 7, true);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            // Slot 76 holds the copy of +88. It is written before slot 84, so output order and
            // frame order differ from here on.
            ctx.R3 = ((uint)ctx.R13 + 76u);
            Memory.Write32((ctx.R13 + 0u), ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A99D1u;
            Recomp.PushActiveCall(0x020A99D0u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A99D0u)) return;
            label19:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A99C0u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A99D6u, true);
                goto label20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A99C0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label20:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A99C0u, 5, true) + CPUTiming.FetchCycles(0x020A99E0u, 2, true);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            // Slot 84 holds the copy of +96, which later sizes the inline block at +100.
            ctx.R3 = ((uint)ctx.R13 + 84u);
            Memory.Write32((ctx.R13 + 0u), ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A99E5u;
            Recomp.PushActiveCall(0x020A99E4u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A99E4u)) return;
            label21:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A99E0u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A99EAu, true);
                goto label22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A99E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label22:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A99E0u, 7, true);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            // Slot 80 holds the copy of +72, the last count written. The same slot later bounds
            // the nested-entry loop.
            ctx.R3 = ((uint)ctx.R13 + 80u);
            Memory.Write32((ctx.R13 + 0u), ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A99F9u;
            Recomp.PushActiveCall(0x020A99F8u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A99F8u)) return;
            label23:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A99E0u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A99FEu, true);
                goto label24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A99E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label24:;
            // Third tag, followed by the 8-byte entries counted by field +56, found at the pointer
            // in field +60.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A99E0u, 1, true) + CPUTiming.FetchCycles(0x020A9A00u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9BD8u);
            // The third tag goes into slot 64. Each tag copy has its own slot, so earlier slots
            // are not reused while their pointers might still be read.
            ctx.R0 = 0x50415254u;
            ctx.R2 = Word(ctx.R13 + 4u);
            Memory.Write32((ctx.R13 + 64u), ctx.R0);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            ctx.R3 = ((uint)ctx.R13 + 64u);
            // This is the last size stored from R6 before R6 is reused, because the loop below
            // loads a table base into it.
            Memory.Write32((ctx.R13 + 0u), ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9A11u;
            Recomp.PushActiveCall(0x020A9A10u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9A10u)) return;
            label25:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A00u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9A16u, true);
                goto label26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A00u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label26:;
            // The counter in slot 16 starts at 0 and control enters at the test, so a count of
            // zero writes no entries. The test is signed less-than (N != V), so a count with the
            // top bit set, such as 0x80000000, counts as negative and also writes nothing.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A00u, 2, true);
            // The counter starts at 0 and the loop jumps straight to label30, which stores it into
            // slot 16. Starting the counter and advancing it share that one store.
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9A36u, true);
            goto label30;
            label27:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A00u, 3, true) + CPUTiming.FetchCycles(0x020A9A20u, 6, true);
            // The event check at the loop head lets scheduled events run between entries of a long
            // table.
            Recomp.NoteBlock(ctx, 0x020A9A1Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A9A1Au);
            // Entry i is at base + i*8, and the base is re-read from +60 on every pass. For i = 3
            // the entry is at base+24. i*8 is 32-bit and wraps for i of 0x20000000 or more.
            ctx.R3 = Word(ctx.R13 + 16u);
            // R6 takes the table base here, which ends its use as the byte count 4. Later sizes
            // are stored from R0.
            ctx.R6 = Word(ctx.R5 + 60u);
            // R3 = i * 8. With base 0x02300000 and i = 3, R3 becomes 24 and the entry pointer
            // 0x02300018.
            ctx.R3 = ((uint)ctx.R3 << 3);
            ctx.R1 = Word(ctx.R13 + 4u);
            // The arguments follow the FUN_020A9474 order: R1 is the saved R2 and R2 is R7.
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R7;
            { uint __imm = (uint)ctx.R3; uint __op1 = ctx.R6; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9474u, true);
            ctx.R14 = 0x020A9A2Du;
            Recomp.PushActiveCall(0x020A9A2Cu);
            Funcs.FUN_020A9474(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9A2Cu)) return;
            label28:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A20u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9A32u, true);
                goto label29;
            }
            // A failing entry stops the loop at once and jumps to the shared failure block. Slot
            // 16 keeps the index of the entry that failed.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A20u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label29:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A20u, 2, true);
            // The counter is reloaded from slot 16 rather than kept in a register, because the
            // call may change any argument register.
            ctx.R0 = Word(ctx.R13 + 16u);
            // The counter advances only after the entry's call succeeded.
            ctx.R0 = ((uint)ctx.R0 + 1u);
            label30:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A20u, 5, true);
            // The counter is stored before the test, so on the zero-start path slot 16 gets 0
            // before the first comparison.
            Memory.Write32((ctx.R13 + 16u), ctx.R0);
            // The bound is reloaded from the frame each pass, not from the object.
            ctx.R1 = Word(ctx.R13 + 104u);
            ctx.R0 = Word(ctx.R13 + 16u);
            { uint __imm = (uint)ctx.R1; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.N = (int)__res < 0; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            // N differing from V means signed less-than, so the loop continues only while the
            // counter is below the captured count.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9A1Au, true);
                goto label27;
            }
            // Fourth tag, then 8-byte entries counted by +64 at the pointer in +68, with the
            // counter in slot 8.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A40u, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9BD8u);
            ctx.R0 = 0x50415254u;
            ctx.R2 = Word(ctx.R13 + 4u);
            // The fourth tag goes into slot 60.
            Memory.Write32((ctx.R13 + 60u), ctx.R0);
            // The byte count is set to 4 explicitly, because R6 now holds the +60 table base.
            ctx.R0 = 4u;
            Memory.Write32((ctx.R13 + 0u), ctx.R0);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            ctx.R3 = ((uint)ctx.R13 + 60u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9A55u;
            Recomp.PushActiveCall(0x020A9A54u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9A54u)) return;
            label31:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A40u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9A5Au, true);
                goto label32;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A40u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label32:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A40u, 2, true);
            // Slot 8 is this loop's counter and starts at 0, entering at the test at label36. A
            // zero or negative count from slot 100 writes no entries.
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9A7Au, true);
            goto label36;
            label33:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A40u, 1, true) + CPUTiming.FetchCycles(0x020A9A60u, 8, true);
            Recomp.NoteBlock(ctx, 0x020A9A5Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A9A5Eu);
            ctx.R3 = Word(ctx.R13 + 8u);
            // The base comes from +68 and is re-read on every pass. With base 0x02300100 and i =
            // 2, the entry pointer is 0x02300110.
            ctx.R6 = Word(ctx.R5 + 68u);
            ctx.R3 = ((uint)ctx.R3 << 3);
            ctx.R1 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R7;
            { uint __imm = (uint)ctx.R3; uint __op1 = ctx.R6; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9474u, true);
            ctx.R14 = 0x020A9A71u;
            Recomp.PushActiveCall(0x020A9A70u);
            Funcs.FUN_020A9474(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9A70u)) return;
            label34:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A60u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9A76u, true);
                goto label35;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A60u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label35:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A60u, 2, true);
            // The counter advances only after the entry's FUN_020A9474 call returned nonzero.
            ctx.R0 = Word(ctx.R13 + 8u);
            ctx.R0 = ((uint)ctx.R0 + 1u);
            label36:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A60u, 3, true) + CPUTiming.FetchCycles(0x020A9A80u, 2, true);
            Memory.Write32((ctx.R13 + 8u), ctx.R0);
            // The bound is the frame copy of +64 from slot 100. A change to +64 during a call does
            // not alter the number of passes.
            ctx.R1 = Word(ctx.R13 + 100u);
            ctx.R0 = Word(ctx.R13 + 8u);
            { uint __imm = (uint)ctx.R1; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.N = (int)__res < 0; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9A5Eu, true);
                goto label33;
            }
            // Fifth tag, then 20-byte records counted by +80 at the pointer in +84, with the
            // counter in slot 28.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A80u, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9BD8u);
            ctx.R0 = 0x50415254u;
            ctx.R2 = Word(ctx.R13 + 4u);
            // The fifth tag goes into slot 56, followed by the loop over the 20-byte records
            // counted by +80.
            Memory.Write32((ctx.R13 + 56u), ctx.R0);
            ctx.R0 = 4u;
            Memory.Write32((ctx.R13 + 0u), ctx.R0);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            ctx.R3 = ((uint)ctx.R13 + 56u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9A99u;
            Recomp.PushActiveCall(0x020A9A98u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9A98u)) return;
            label37:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A80u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9A9Eu, true);
                goto label38;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A80u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label38:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9A80u, 1, true) + CPUTiming.FetchCycles(0x020A9AA0u, 1, true);
            // Slot 28 is the record counter and starts at 0. Control enters at the test at
            // label46.
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9AF8u, true);
            goto label46;
            label39:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9AA0u, 14, true);
            Recomp.NoteBlock(ctx, 0x020A9AA2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A9AA2u);
            // Record k sits at offset k*20, kept in slot 12. The first 4 bytes of the record are
            // written, then FUN_020A9474 runs on +12 and then on +4. For k = 2 the offset is 40:
            // bytes 40-43 are written, then the calls get base+52 and base+44. The base is
            // reloaded from +84 before each call.
            ctx.R0 = Word(ctx.R13 + 28u);
            ctx.R1 = 20u;
            // The offset k * 20 is a 32-bit multiply that wraps. At k = 214748365 the product is
            // 2^32 + 4, so the offset becomes 4.
            ctx.R1 = ((uint)ctx.R0 * (uint)ctx.R1);
            // The offset is kept in slot 12 so that the two FUN_020A9474 calls below can rebuild
            // the record address after this call changes the registers.
            Memory.Write32((ctx.R13 + 12u), ctx.R1);
            ctx.R0 = 4u;
            Memory.Write32((ctx.R13 + 0u), ctx.R0);
            // The base from +84 is added to the offset in R3. For base 0x02400000 and k = 2 the
            // first write covers 0x02400028 to 0x0240002B.
            ctx.R6 = Word(ctx.R5 + 84u);
            ctx.R3 = Word(ctx.R13 + 12u);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            // These are write-call arguments, so R1 is R7 and R2 is the saved R2. This is the
            // reverse of the FUN_020A9474 order used for the next two calls.
            ctx.R1 = ctx.R7;
            { uint __imm = (uint)ctx.R3; uint __op1 = ctx.R6; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9ABFu;
            Recomp.PushActiveCall(0x020A9ABEu);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9ABEu)) return;
            label40:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9AA0u, 1, true) + CPUTiming.FetchCycles(0x020A9AC0u, 1, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9AC4u, true);
                goto label41;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9AC0u, 1, true);
            // A failed first-word write abandons the record. The two FUN_020A9474 calls for this
            // record never run.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label41:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9AC0u, 9, true);
            ctx.R6 = Word(ctx.R5 + 84u);
            ctx.R3 = Word(ctx.R13 + 12u);
            ctx.R1 = Word(ctx.R13 + 4u);
            // Record address = base + offset. The +12 added next is applied to the sum, giving
            // base + k*20 + 12.
            ctx.R3 = ((uint)ctx.R6 + (uint)ctx.R3);
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R7;
            { uint __imm = 12u; uint __op1 = ctx.R3; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9474u, true);
            ctx.R14 = 0x020A9AD7u;
            Recomp.PushActiveCall(0x020A9AD6u);
            Funcs.FUN_020A9474(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9AD6u)) return;
            label42:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9AC0u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9ADCu, true);
                goto label43;
            }
            // A failure on the +12 sub-structure skips the +4 call and goes to the shared failure
            // block.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9AC0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label43:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9AC0u, 2, true) + CPUTiming.FetchCycles(0x020A9AE0u, 7, true);
            ctx.R6 = Word(ctx.R5 + 84u);
            ctx.R3 = Word(ctx.R13 + 12u);
            ctx.R1 = Word(ctx.R13 + 4u);
            // The +4 call uses the same rebuilt record address with a smaller offset. It runs
            // after +12, so the output order is +12 before +4.
            ctx.R3 = ((uint)ctx.R6 + (uint)ctx.R3);
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R7;
            { uint __imm = 4u; uint __op1 = ctx.R3; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9474u, true);
            ctx.R14 = 0x020A9AEFu;
            Recomp.PushActiveCall(0x020A9AEEu);
            Funcs.FUN_020A9474(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9AEEu)) return;
            label44:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9AE0u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9AF4u, true);
                goto label45;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9AE0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label45:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9AE0u, 2, true);
            // The counter reloaded from slot 28 is advanced only after all three calls for the
            // record succeeded.
            ctx.R0 = Word(ctx.R13 + 28u);
            ctx.R0 = ((uint)ctx.R0 + 1u);
            label46:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9AE0u, 4, true) + CPUTiming.FetchCycles(0x020A9B00u, 1, true);
            Memory.Write32((ctx.R13 + 28u), ctx.R0);
            // The bound is the frame copy of +80 from slot 96.
            ctx.R1 = Word(ctx.R13 + 96u);
            ctx.R0 = Word(ctx.R13 + 28u);
            { uint __imm = (uint)ctx.R1; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.N = (int)__res < 0; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9AA2u, true);
                goto label39;
            }
            // Sixth tag, then 20-byte records counted by +40 at the pointer in +44, with the
            // counter in slot 32.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B00u, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9BD8u);
            ctx.R0 = 0x50415254u;
            ctx.R2 = Word(ctx.R13 + 4u);
            // The sixth tag goes into slot 52, followed by the 20-byte records counted by +40.
            Memory.Write32((ctx.R13 + 52u), ctx.R0);
            ctx.R0 = 4u;
            Memory.Write32((ctx.R13 + 0u), ctx.R0);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            ctx.R3 = ((uint)ctx.R13 + 52u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9B17u;
            Recomp.PushActiveCall(0x020A9B16u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9B16u)) return;
            label47:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B00u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9B1Cu, true);
                goto label48;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B00u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label48:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B00u, 2, true);
            // Slot 32 is this loop's counter and starts at 0. Control enters at the test at
            // label58.
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9B9Au, true);
            goto label58;
            label49:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B20u, 14, true);
            Recomp.NoteBlock(ctx, 0x020A9B20u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A9B20u);
            // The base is copied to slot 20 and the offset m*20 to slot 24 so both survive the
            // calls. Each record gets FUN_020A9474 on +0, then 4-byte writes of +16, +8 and +12 in
            // that order. For m = 3 the offset is 60: the call gets base+60 and the writes cover
            // base+76, base+68 and base+72.
            ctx.R0 = Word(ctx.R5 + 44u);
            ctx.R1 = 20u;
            Memory.Write32((ctx.R13 + 20u), ctx.R0);
            ctx.R0 = Word(ctx.R13 + 32u);
            ctx.R6 = Word(ctx.R13 + 20u);
            // The offset m * 20 is a 32-bit multiply stored in slot 24. For m = 3 it is 60.
            ctx.R1 = ((uint)ctx.R0 * (uint)ctx.R1);
            Memory.Write32((ctx.R13 + 24u), ctx.R1);
            ctx.R3 = Word(ctx.R13 + 24u);
            ctx.R1 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R7;
            { uint __imm = (uint)ctx.R3; uint __op1 = ctx.R6; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9474u, true);
            ctx.R14 = 0x020A9B3Du;
            Recomp.PushActiveCall(0x020A9B3Cu);
            Funcs.FUN_020A9474(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9B3Cu)) return;
            label50:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B20u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9B42u, true);
                goto label51;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B40u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label51:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B40u, 11, true);
            ctx.R6 = Word(ctx.R13 + 20u);
            ctx.R3 = Word(ctx.R13 + 24u);
            // Each field write stores its byte count of 4 from R0 into slot 0, because R6 is
            // reused as the base register.
            ctx.R0 = 4u;
            ctx.R3 = ((uint)ctx.R6 + (uint)ctx.R3);
            Memory.Write32((ctx.R13 + 0u), ctx.R0);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R7;
            { uint __imm = 16u; uint __op1 = ctx.R3; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9B59u;
            Recomp.PushActiveCall(0x020A9B58u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9B58u)) return;
            label52:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B40u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9B5Eu, true);
                goto label53;
            }
            // A failed +16 write skips the remaining two field writes for this record.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B40u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label53:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B40u, 1, true) + CPUTiming.FetchCycles(0x020A9B60u, 10, true);
            ctx.R6 = Word(ctx.R13 + 20u);
            ctx.R3 = Word(ctx.R13 + 24u);
            ctx.R0 = 4u;
            ctx.R3 = ((uint)ctx.R6 + (uint)ctx.R3);
            Memory.Write32((ctx.R13 + 0u), ctx.R0);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R7;
            { uint __imm = 8u; uint __op1 = ctx.R3; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9B75u;
            Recomp.PushActiveCall(0x020A9B74u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9B74u)) return;
            label54:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B60u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9B7Au, true);
                goto label55;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B60u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label55:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B60u, 3, true) + CPUTiming.FetchCycles(0x020A9B80u, 8, true);
            ctx.R6 = Word(ctx.R13 + 20u);
            ctx.R3 = Word(ctx.R13 + 24u);
            ctx.R0 = 4u;
            ctx.R3 = ((uint)ctx.R6 + (uint)ctx.R3);
            Memory.Write32((ctx.R13 + 0u), ctx.R0);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R7;
            { uint __imm = 12u; uint __op1 = ctx.R3; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9B91u;
            Recomp.PushActiveCall(0x020A9B90u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9B90u)) return;
            label56:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B80u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9B96u, true);
                goto label57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B80u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label57:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B80u, 2, true);
            ctx.R0 = Word(ctx.R13 + 32u);
            // The counter in slot 32 is advanced only after all four calls for the record
            // succeeded.
            ctx.R0 = ((uint)ctx.R0 + 1u);
            label58:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9B80u, 3, true) + CPUTiming.FetchCycles(0x020A9BA0u, 2, true);
            Memory.Write32((ctx.R13 + 32u), ctx.R0);
            // The bound is the frame copy of +40 from slot 92.
            ctx.R1 = Word(ctx.R13 + 92u);
            ctx.R0 = Word(ctx.R13 + 32u);
            { uint __imm = (uint)ctx.R1; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.N = (int)__res < 0; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9B20u, true);
                goto label49;
            }
            // Seventh tag. R6 keeps the tag value through the following calls, relying on R6 being
            // callee-saved under the ARM calling convention, and supplies the tags stored at slots
            // 44, 40 and 36.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9BA0u, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9BD8u);
            // The tag is loaded into R6 this time, not R0, so the next three tags can be stored
            // without another load from the literal pool.
            ctx.R6 = 0x50415254u;
            ctx.R0 = 4u;
            // The seventh tag goes into slot 48.
            Memory.Write32((ctx.R13 + 48u), ctx.R6);
            Memory.Write32((ctx.R13 + 0u), ctx.R0);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            ctx.R3 = ((uint)ctx.R13 + 48u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9BB9u;
            Recomp.PushActiveCall(0x020A9BB8u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9BB8u)) return;
            label59:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9BA0u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9BBEu, true);
                goto label60;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9BA0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label60:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9BA0u, 1, true) + CPUTiming.FetchCycles(0x020A9BC0u, 8, true);
            // Raw block: the count from +48 times 8 bytes, read from the pointer in +52. A count
            // of 5 gives 40 bytes. The size is a 32-bit shift and wraps for counts of 0x20000000
            // or more.
            ctx.R0 = Word(ctx.R13 + 88u);
            ctx.R2 = Word(ctx.R13 + 4u);
            // Byte count = count from slot 88 shifted left by 3. A count of zero gives a size of
            // 0.
            ctx.R0 = ((uint)ctx.R0 << 3);
            Memory.Write32((ctx.R13 + 0u), ctx.R0);
            // Unlike the tables above, the pointer from +52 is passed as given, with no per-item
            // offset, so the whole block goes out in one call.
            ctx.R3 = Word(ctx.R5 + 52u);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9BD1u;
            Recomp.PushActiveCall(0x020A9BD0u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9BD0u)) return;
            label61:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9BC0u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9BDCu, true);
                goto label62;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9BC0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label62:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9BC0u, 2, true) + CPUTiming.FetchCycles(0x020A9BE0u, 7, true);
            // Eighth tag, stored from R6.
            Memory.Write32((ctx.R13 + 44u), ctx.R6);
            ctx.R0 = 4u;
            Memory.Write32((ctx.R13 + 0u), ctx.R0);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            ctx.R3 = ((uint)ctx.R13 + 44u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9BEFu;
            Recomp.PushActiveCall(0x020A9BEEu);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9BEEu)) return;
            label63:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9BE0u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9BF4u, true);
                goto label64;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9BE0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label64:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9BE0u, 6, true) + CPUTiming.FetchCycles(0x020A9C00u, 3, true);
            // Raw block: the count from +88 times 4 bytes, read from the pointer in +92. A count
            // of 3 gives 12 bytes.
            ctx.R0 = Word(ctx.R13 + 76u);
            ctx.R2 = Word(ctx.R13 + 4u);
            // Byte count = count from slot 76 shifted left by 2, giving 4 bytes per item.
            ctx.R0 = ((uint)ctx.R0 << 2);
            Memory.Write32((ctx.R13 + 0u), ctx.R0);
            // The pointer comes from +92 and is passed as given, as with the block at +52.
            ctx.R3 = Word(ctx.R5 + 92u);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9C07u;
            Recomp.PushActiveCall(0x020A9C06u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9C06u)) return;
            label65:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C00u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9C0Cu, true);
                goto label66;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C00u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label66:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C00u, 9, true);
            // Ninth tag, stored from R6.
            Memory.Write32((ctx.R13 + 40u), ctx.R6);
            ctx.R0 = 4u;
            Memory.Write32((ctx.R13 + 0u), ctx.R0);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            ctx.R3 = ((uint)ctx.R13 + 40u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9C1Fu;
            Recomp.PushActiveCall(0x020A9C1Eu);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9C1Eu)) return;
            label67:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C00u, 1, true) + CPUTiming.FetchCycles(0x020A9C20u, 1, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9C24u, true);
                goto label68;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C20u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label68:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C20u, 10, true);
            // Inline block: the count from +96 times 8 bytes, taken directly from the object at
            // +100 rather than through a pointer. A count of 2 writes bytes +100 through +115.
            ctx.R0 = Word(ctx.R13 + 84u);
            ctx.R3 = ctx.R5;
            // Byte count = count from slot 84 shifted left by 3, the captured copy of +96.
            ctx.R0 = ((uint)ctx.R0 << 3);
            Memory.Write32((ctx.R13 + 0u), ctx.R0);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R7;
            { uint __imm = 100u; uint __op1 = ctx.R3; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9C39u;
            Recomp.PushActiveCall(0x020A9C38u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9C38u)) return;
            label69:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C20u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9C3Eu, true);
                goto label70;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C20u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label70:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C20u, 1, true) + CPUTiming.FetchCycles(0x020A9C40u, 8, true);
            // Tenth tag, written just before the nested entries.
            Memory.Write32((ctx.R13 + 36u), ctx.R6);
            ctx.R0 = 4u;
            Memory.Write32((ctx.R13 + 0u), ctx.R0);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R1 = __res; }
            ctx.R3 = ((uint)ctx.R13 + 36u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9C51u;
            Recomp.PushActiveCall(0x020A9C50u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9C50u)) return;
            label71:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C40u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9C56u, true);
                goto label72;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C40u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label72:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C40u, 2, true);
            // Nested entries use R6 as the counter, starting at 0 and compared signed against the
            // count from +72. R6 keeps its value across the nested call because that call saves
            // and restores R4-R7 in its own prologue and epilogue.
            ctx.R6 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9C74u, true);
            goto label76;
            label73:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C40u, 3, true) + CPUTiming.FetchCycles(0x020A9C60u, 6, true);
            Recomp.NoteBlock(ctx, 0x020A9C5Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A9C5Au);
            // Entry n is 8 bytes at the pointer in +76, and the child object is its second word.
            // For n = 1 the child pointer is read from base+12. The child is written with the same
            // R4, saved R2 and R7 this call received. Each nesting level uses 128 bytes of
            // emulated stack (20 saved plus a 108-byte frame).
            ctx.R1 = Word(ctx.R5 + 76u);
            // Entry n sits at base + n*8. With base 0x02600000 and n = 1, the word read is at
            // 0x0260000C.
            ctx.R0 = ((uint)ctx.R6 << 3);
            ctx.R0 = ((uint)ctx.R1 + (uint)ctx.R0);
            ctx.R0 = Word(ctx.R0 + 4u);
            ctx.R2 = Word(ctx.R13 + 4u);
            // The arguments go in the same registers this method reads on entry: R0 is the child
            // object, R1 is this level's R4, R2 comes from slot 4, and R3 is R7. The child's R4,
            // slot 4 and R7 therefore match this level's.
            ctx.R1 = ctx.R4;
            { uint __imm = 0u; uint __op1 = ctx.R7; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A98D8u, true);
            ctx.R14 = 0x020A9C6Du;
            Recomp.PushActiveCall(0x020A9C6Cu);
            // This calls the same method on the child. No depth limit is applied here; the
            // recursion stops only when a level has no entries or a call returns 0.
            Funcs.FUN_020A98D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9C6Cu)) return;
            label74:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C60u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9C72u, true);
                goto label75;
            }
            // A zero from the child, which includes a failure anywhere below it, stops this
            // level's loop and returns 0 here as well.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C60u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label75:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C60u, 1, true);
            // The counter advances only after the child returned nonzero.
            ctx.R6 = ((uint)ctx.R6 + 1u);
            label76:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C60u, 3, true);
            // The bound is the frame copy of +72 from slot 80. It is loaded into R0 because R6 is
            // the counter.
            ctx.R0 = Word(ctx.R13 + 80u);
            { uint __imm = (uint)ctx.R0; uint __op1 = ctx.R6; uint __res = (uint)((int)__op1 - (int)__imm); ctx.N = (int)__res < 0; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9C5Au, true);
                goto label73;
            }
            // Closing fields of the object: 4 bytes at +28, 1 byte at +32, then 4 bytes at +36.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C60u, 3, true) + CPUTiming.FetchCycles(0x020A9C80u, 6, true);
            ctx.R3 = ctx.R5;
            // R6 is set back to 4 and serves as the byte count for both the +28 write and the
            // final +36 write.
            ctx.R6 = 4u;
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R7;
            { uint __imm = 28u; uint __op1 = ctx.R3; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            Memory.Write32((ctx.R13 + 0u), ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9C8Du;
            Recomp.PushActiveCall(0x020A9C8Cu);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9C8Cu)) return;
            label77:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C80u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9C92u, true);
                goto label78;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C80u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label78:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9C80u, 7, true) + CPUTiming.FetchCycles(0x020A9CA0u, 2, true);
            // A size of 1 means only the single byte at +32 is written.
            ctx.R0 = 1u;
            ctx.R3 = ctx.R5;
            Memory.Write32((ctx.R13 + 0u), ctx.R0);
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R7;
            { uint __imm = 32u; uint __op1 = ctx.R3; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9CA5u;
            Recomp.PushActiveCall(0x020A9CA4u);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9CA4u)) return;
            label79:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9CA0u, 2, true);
            { uint __imm = 0u; uint __op1 = ctx.R0; uint __res = (uint)((int)__op1 - (int)__imm); ctx.Z = __res == 0u; ctx.C = __op1 >= __imm; ctx.V = (int)((__op1 ^ __imm) & (__op1 ^ __res)) < 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9CAAu, true);
                goto label80;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9CA0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A991Au, true);
            goto label1;
            label80:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9CA0u, 8, true);
            // R5 no longer needs to be the object base here, because the epilogue restores it from
            // the frame.
            ctx.R5 = ((uint)ctx.R5 + 36u);
            // The arguments use the write-call order: R1 is R7 and R2 is the saved R2.
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R7;
            { uint __imm = 0u; uint __op1 = ctx.R5; uint __res = (uint)((int)__op1 + (int)__imm); ctx.N = (int)__res < 0; ctx.Z = __res == 0u; ctx.C = __res < __op1; ctx.V = (int)((__op1 ^ __res) & (__imm ^ __res)) < 0; ctx.R3 = __res; }
            // The size of 4 comes from R6, which was set to 4 before the +28 write.
            Memory.Write32((ctx.R13 + 0u), ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A93E8u, true);
            ctx.R14 = 0x020A9CBBu;
            Recomp.PushActiveCall(0x020A9CBAu);
            Funcs.FUN_020A93E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9CBAu)) return;
            // Common exit. R0 is 0 on failure, or the last write's result on success.
            label81:;
            // The exit block adds one extra cycle along with its fetch cost, before the frame is
            // released.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A9CA0u, 2, true);
            // Adding 108 discards the local frame, so R13 points at the five words saved on entry.
            ctx.R13 = ((uint)ctx.R13 + 108u);
            // Restoring R4 to R7 gives the caller back its own registers. This includes R6 when
            // the caller is an outer level of this same method looping over nested entries.
            ctx.R4 = Memory.Read32((ctx.R13 + 0u));
            ctx.R5 = Memory.Read32((ctx.R13 + 4u));
            ctx.R6 = Memory.Read32((ctx.R13 + 8u));
            ctx.R7 = Memory.Read32((ctx.R13 + 12u));
            // The saved LR is read back from the frame, because R14 was overwritten by every call.
            uint vRet = Memory.Read32((ctx.R13 + 16u));
            // The five loads are from consecutive words, so the sequential-access saving is
            // refunded.
            Scheduler.Cycles -= CPUTiming.SequentialSaving((ctx.R13 + 0u), 5, false);
            // R13 returns to its value at entry, so the caller's stack is balanced whether the
            // method succeeded or failed.
            ctx.R13 = ((uint)ctx.R13 + 20u);
            // The branch cost uses bit 0 of the popped value to choose the instruction set whose
            // timing applies.
            Scheduler.Cycles += CPUTiming.JumpCycles(vRet, (vRet & 1u) != 0);
            // On a normal return the popped address is the caller's. Any other value is treated as
            // a jump target.
            if ((vRet & 0xFFFFFFFEu) == __retAddr) goto __popAndReturn;
            // A popped target that is a known block inside this function continues there.
            switch (vRet & 0xFFFFFFFEu) {
                // Only block starts that branches reach are listed. Return sites just after a call
                // are not, so a popped 0x020A9916 falls to the range check below: 0x020A9916 -
                // 0x020A98DA = 60, which is under 996 and raises a jump error.
                case 0x020A991Au: goto label1;
                case 0x020A991Eu: goto label2;
                case 0x020A9932u: goto label4;
                case 0x020A9946u: goto label6;
                case 0x020A995Eu: goto label8;
                case 0x020A9972u: goto label10;
                case 0x020A9986u: goto label12;
                case 0x020A999Au: goto label14;
                case 0x020A99AEu: goto label16;
                case 0x020A99C2u: goto label18;
                case 0x020A99D6u: goto label20;
                case 0x020A99EAu: goto label22;
                case 0x020A99FEu: goto label24;
                case 0x020A9A16u: goto label26;
                // Loop heads are listed, so a popped loop-head address re-enters that loop and
                // reads its counter from the frame.
                case 0x020A9A1Au: goto label27;
                case 0x020A9A32u: goto label29;
                case 0x020A9A36u: goto label30;
                case 0x020A9A5Au: goto label32;
                case 0x020A9A5Eu: goto label33;
                case 0x020A9A76u: goto label35;
                case 0x020A9A7Au: goto label36;
                case 0x020A9A9Eu: goto label38;
                case 0x020A9AA2u: goto label39;
                case 0x020A9AC4u: goto label41;
                case 0x020A9ADCu: goto label43;
                case 0x020A9AF4u: goto label45;
                case 0x020A9AF8u: goto label46;
                case 0x020A9B1Cu: goto label48;
                case 0x020A9B20u: goto label49;
                case 0x020A9B42u: goto label51;
                case 0x020A9B5Eu: goto label53;
                case 0x020A9B7Au: goto label55;
                case 0x020A9B96u: goto label57;
                case 0x020A9B9Au: goto label58;
                case 0x020A9BBEu: goto label60;
                case 0x020A9BDCu: goto label62;
                case 0x020A9BF4u: goto label64;
                case 0x020A9C0Cu: goto label66;
                case 0x020A9C24u: goto label68;
                case 0x020A9C3Eu: goto label70;
                case 0x020A9C56u: goto label72;
                case 0x020A9C5Au: goto label73;
                case 0x020A9C72u: goto label75;
                case 0x020A9C74u: goto label76;
                case 0x020A9C92u: goto label78;
                case 0x020A9CAAu: goto label80;
                // 0x020A9CBA leads back into the exit block, which pops another five words from
                // the stack.
                case 0x020A9CBAu: goto label81;
            }
            // Any other target inside the body is not a block start, so it is an error. The
            // unsigned subtraction checks both bounds at once. The span starts at 0x020A98DA and
            // runs 996 bytes, up to 0x020A9CBD. An address below the start wraps to a huge value
            // and fails the test, and the entry address itself lies below the span.
            if ((vRet & 0xFFFFFFFEu) - 0x020A98DAu < 996u) throw Recomp.JumpError("FUN_020A98D8", 0x020A9CBCu, vRet);
            // A target outside the function: jump there, then TailJump completes the return to the
            // caller using the LR in force before the jump.
            uint __savedLr = ctx.R14;
            // IndirectJump runs code at the popped address. TailJump then gets the LR that was in
            // R14 before that jump, together with this method's own return address.
            Recomp.IndirectJump(ctx, vRet);
            Recomp.TailJump(ctx, __savedLr, __retAddr);
            // Both a normal return and the path through IndirectJump and TailJump reach this point
            // and set the Thumb bit from the popped value.
            __popAndReturn:;
            // Sets the Thumb state bit (CPSR bit 5) from bit 0 of the return address before
            // returning.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((vRet & 1u) << 5), 0xFF);
        }
    }
}
