/*
 * Runs a Thumb routine against the ARM9 register context and emulated memory. It saves r4–r7 and
 * the return address and reserves a 108-byte stack frame. It then fills fields of the object
 * passed in r0, using the argument block in r1, the value in r2 and the flag in r3. Every call to
 * another routine in Funcs sets R14 to a resume label, charges jump and fetch cycles to
 * Scheduler.Cycles, and on unwinding returns early unless that label can resume. On re-entry, a
 * pending resume jumps straight to the matching label. r3 chooses one of three ways to build the
 * arguments for FUN_020C66C0; FUN_020C4980 then gates two more calls, and the routine returns the
 * object in r0 by popping the saved pc and dispatching on it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in R0–R3 and the caller's return address in R14; on return R0 is copied
        /// from R5, which was loaded from the incoming R0.
        /// </summary>
        public static void FUN_020C6778(RecompContext ctx)
        {
            Recomp.NoteEntry(34367352);
            // _funcId keeps the caller's return address with bit 0, the Thumb flag, cleared; the
            // final pop compares the popped pc against it to recognise a plain return.
            uint _funcId = ctx.R14 & ~1u;
            // With a resume pending, each label below is tried in turn and the first one taken
            // jumps past the prologue, so the frame and saved registers from the earlier run must
            // still be on the stack at R13.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34367368)) goto LABEL_34367368; // FUN_020C5040
                if (Recomp.TakePendingResume(34367384)) goto LABEL_34367384; // FUN_02098988
                if (Recomp.TakePendingResume(34367404)) goto LABEL_34367404;
                if (Recomp.TakePendingResume(34367406)) goto LABEL_34367406;
                if (Recomp.TakePendingResume(34367446)) goto LABEL_34367446; // FUN_020C42D0
                if (Recomp.TakePendingResume(34367496)) goto LABEL_34367496; // FUN_01FF865C
                if (Recomp.TakePendingResume(34367504)) goto LABEL_34367504; // FUN_02095118
                if (Recomp.TakePendingResume(34367512)) goto LABEL_34367512;
                if (Recomp.TakePendingResume(34367518)) goto LABEL_34367518; // FUN_02098988
                if (Recomp.TakePendingResume(34367528)) goto LABEL_34367528;
                if (Recomp.TakePendingResume(34367536)) goto LABEL_34367536;
                if (Recomp.TakePendingResume(34367542)) goto LABEL_34367542; // FUN_01FF865C
                if (Recomp.TakePendingResume(34367556)) goto LABEL_34367556;
                if (Recomp.TakePendingResume(34367558)) goto LABEL_34367558;
                if (Recomp.TakePendingResume(34367570)) goto LABEL_34367570; // FUN_02034920
                if (Recomp.TakePendingResume(34367580)) goto LABEL_34367580; // FUN_02034920
                if (Recomp.TakePendingResume(34367586)) goto LABEL_34367586; // FUN_020182C8
                if (Recomp.TakePendingResume(34367596)) goto LABEL_34367596; // FUN_02018F44
                if (Recomp.TakePendingResume(34367598)) goto LABEL_34367598;
                if (Recomp.TakePendingResume(34367604)) goto LABEL_34367604; // FUN_02034920
                if (Recomp.TakePendingResume(34367610)) goto LABEL_34367610; // FUN_020182C8
                if (Recomp.TakePendingResume(34367618)) goto LABEL_34367618;
                if (Recomp.TakePendingResume(34367622)) goto LABEL_34367622; // FUN_020189D8
                if (Recomp.TakePendingResume(34367646)) goto LABEL_34367646;
                if (Recomp.TakePendingResume(34367652)) goto LABEL_34367652;
                if (Recomp.TakePendingResume(34367656)) goto LABEL_34367656; // FUN_020C66C0
                if (Recomp.TakePendingResume(34367662)) goto LABEL_34367662; // FUN_020C4980
                if (Recomp.TakePendingResume(34367684)) goto LABEL_34367684; // FUN_020C499C
                // If no label is taken, execution falls through to the normal prologue below.
                if (Recomp.TakePendingResume(34367692)) goto LABEL_34367692; // FUN_020C4A2C
            }

            // Fetch costs are charged in bulk for each straight-line stretch of instructions;
            // these two come before the event check so that pending events see them.
            Scheduler.Cycles += FetchCycles(34367328, 4, true);
            Scheduler.Cycles += FetchCycles(34367360, 4, true);
            // Scheduler events run here once the accumulated cycle count reaches NextEvent, before
            // any register or stack word is changed.
            NoteBlock(ctx, 34367352);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 34367352);

            // push {r4, r5, r6, r7, r14}
            uint r13_1 = ctx.R13;
            // Stores r4–r7 and r14 as five words below the stack pointer, with the lowest register
            // at the lowest address as Thumb push does; R13 is only lowered after all five writes.
            Memory.Write32(r13_1 - 20 + 0, ctx.R4);
            Memory.Write32(r13_1 - 20 + 4, ctx.R5);
            Memory.Write32(r13_1 - 20 + 8, ctx.R6);
            Memory.Write32(r13_1 - 20 + 12, ctx.R7);
            Memory.Write32(r13_1 - 20 + 16, ctx.R14);
            // Subtracts whatever saving SequentialSaving reports for five consecutive words from
            // that address.
            Scheduler.Cycles -= SequentialSaving(r13_1 - 20, 5, true);
            // With the 108-byte reservation that follows, the frame holds outgoing stack words at
            // R13+0..8 and scratch areas at R13+12, R13+60 and R13+96, whose addresses are handed
            // to callees.
            ctx.R13 -= 20;

            // sub r13, r13, #108; mov r5, r0; mov r4, r1; mov r6, r2; adds r7, r3, #0
            ctx.R13 -= 108;
            // R5, R4 and R6 keep the incoming R0, R1 and R2 because R4–R7 survive calls under the
            // ARM calling convention, while each callee may overwrite R0–R3.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            // R7 takes R3 through adds #0, which also sets flags; R7 later chooses which of three
            // paths builds the arguments to FUN_020C66C0.
            ctx.R6 = ctx.R2;
            { uint _r = ctx.R3; uint _s = 0; uint _d = _r + _s; ctx.N = (int)_d < 0; ctx.Z = _d == 0; ctx.C = _d < _r; ctx.V = (int)((_r ^ _d) & (_s ^ _d)) < 0; ctx.R7 = _d; }

            // bl FUN_020C5040
            Scheduler.Cycles += JumpCycles(34361408, true);
            // The return address is the resume label plus 1, with bit 0 marking Thumb state;
            // PushActiveCall and PopActiveCall bracket the call with the same label.
            ctx.R14 = 34367369 | 1;
            PushActiveCall(34367368);
            Funcs.FUN_020C5040(ctx);
            PopActiveCall();
            // If the callee is unwinding and this label cannot resume, the method returns at once
            // so the unwinding carries on up the chain; otherwise execution continues at the
            // label.
            if (IsUnwinding && !TryResumeAt(34367368)) return;
            LABEL_34367368:

            Scheduler.Cycles += FetchCycles(34367360, 8, true);

            // Charges for reading the word at 34367700, while the value itself is set as a
            // constant rather than read from memory.
            Scheduler.Cycles += ReadWordCycles(34367700);
            // This constant becomes the object's first word, and the argument pointer in R4 goes
            // to object+104.
            ctx.R0 = 34656168;

            // str r4, [r5, #104]
            Memory.Write32(ctx.R5 + 104, ctx.R4);

            // str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);

            // The second constant goes to object+24; then the byte at args+6 is loaded as
            // FUN_02098988's argument.
            Scheduler.Cycles += ReadWordCycles(34367704);
            ctx.R0 = 34656216;

            // str r0, [r5, #24]
            Memory.Write32(ctx.R5 + 24, ctx.R0);

            // ldrb r0, [r4, #6]
            ctx.R0 = Memory.Read8(ctx.R4 + 6);

            // bl FUN_02098988
            Scheduler.Cycles += JumpCycles(34179464, true);
            // FUN_02098988's R0 result decides whether the byte at object+120 comes from two table
            // reads or defaults to 2.
            ctx.R14 = 34367385 | 1;
            PushActiveCall(34367384);
            Funcs.FUN_02098988(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367384)) return;
            LABEL_34367384:

            Scheduler.Cycles += FetchCycles(34367360, 2, true);

            // cmp r0, #0
            { uint _l = ctx.R0; ctx.Z = _l == 0; }

            // beq
            if (ctx.Z) {
                // A zero result skips the table reads and stores the default 2.
                Scheduler.Cycles += JumpCycles(34367404, true);
                goto LABEL_34367404;
            }
            else
            {
                Scheduler.Cycles += FetchCycles(34367360, 2, true) + FetchCycles(34367392, 6, true);

                // The non-zero result is used as an address; the byte at result+109 indexes
                // records 176 bytes apart.
                ctx.R0 = ctx.R0 + 109;
                ctx.R1 = Memory.Read8(ctx.R0);

                // mov r0, #176 (0xb0)
                ctx.R0 = 176;
                ctx.R2 = ctx.R1;
                uint _mul = ctx.R0 * ctx.R2;
                ctx.R2 = _mul;

                Scheduler.Cycles += ReadWordCycles(34367708);
                ctx.R0 = 35282678;
                // For an index of 3, 176 * 3 = 528, so the byte read is at 35282678 + 528 =
                // 35283206.
                ctx.R1 = Memory.Read8(ctx.R0 + ctx.R2);

                Scheduler.Cycles += JumpCycles(34367406, true);
                goto LABEL_34367406;
            }

            // Reached only when FUN_02098988 returned zero.
            LABEL_34367404:
            // mov r1, #2
            Scheduler.Cycles += FetchCycles(34367392, 1, true);
            ctx.R1 = 2;

            // Both paths join here with the byte to store in R1.
            LABEL_34367406:
            // adds r0, r5, #0; adds r0, #120; strb r1, [r0]
            Scheduler.Cycles += FetchCycles(34367392, 9, true) + FetchCycles(34367424, 11, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 120;
            // Only the low byte of R1 is written, at object+120; it is read back in the third path
            // to choose between 2 and 14.
            Memory.Write8(ctx.R0, (byte)(ctx.R1));

            // mov r0, #6; lsl r0, r0, #12
            ctx.R0 = 6;
            // 6 << 12 = 24576, then 0 and 1, go into the stack words at R13+0, +4 and +8, which
            // hold the arguments beyond R0–R3 for FUN_020C42D0 under the ARM calling convention.
            ctx.R0 = ctx.R0 << 12;

            // str r0, [r13, #0]
            Memory.Write32(ctx.R13, ctx.R0);

            // mov r0, #0
            ctx.R0 = 0;

            // str r0, [r13, #4]
            Memory.Write32(ctx.R13 + 4, ctx.R0);

            // mov r0, #1
            ctx.R0 = 1;

            // str r0, [r13, #8]
            Memory.Write32(ctx.R13 + 8, ctx.R0);

            // ldrh r2, [r4, #4]
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 4);

            // mov r3, #6
            ctx.R3 = 6;

            // adds r0, r5, #0
            ctx.R0 = ctx.R5;

            // muls r3, r2, r3
            uint _mul1 = ctx.R2 * ctx.R3;
            // The halfword at args+4 times 6 indexes a table of 6-byte entries: a halfword of 5
            // gives offset 30, so the byte is read from 34624233 + 30.
            ctx.R3 = _mul1;

            Scheduler.Cycles += ReadWordCycles(34367712);
            // FUN_020C42D0 gets R0 = object, R1 = 2, R2 = that table byte and R3 = the incoming R2
            // kept in R6.
            ctx.R2 = 34624233;

            // mov r1, #2
            ctx.R1 = 2;

            // ldrb r2, [r2, r3]
            ctx.R2 = Memory.Read8(ctx.R2 + ctx.R3);

            // adds r3, r6, #0
            ctx.R3 = ctx.R6;
            { uint _l = ctx.R3; uint _r = 0; uint _s = _l + _r; ctx.N = (int)_s < 0; ctx.Z = _s == 0; ctx.C = _s < _l; ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0; ctx.R3 = _s; }

            // bl FUN_020C42D0
            Scheduler.Cycles += JumpCycles(34357968, true);
            ctx.R14 = 34367447 | 1;
            PushActiveCall(34367446);
            Funcs.FUN_020C42D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367446)) return;
            LABEL_34367446:

            Scheduler.Cycles += FetchCycles(34367424, 5, true) + FetchCycles(34367456, 16, true);

            // mov r0, #0
            ctx.R0 = 0;

            // str r0, [r5, #108]
            Memory.Write32(ctx.R5 + 108, ctx.R0);

            // ldrh r1, [r4, #4]
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 4);

            // mov r0, #6
            ctx.R0 = 6;

            // adds r2, r1, #0
            ctx.R2 = ctx.R1;

            // muls r2, r0, r2
            uint _mul2 = ctx.R0 * ctx.R2;
            // Repeats the same 6-byte-entry lookup because the call overwrote R0–R3; R4 still
            // holds the argument pointer.
            ctx.R2 = _mul2;

            Scheduler.Cycles += ReadWordCycles(34367712);
            ctx.R0 = 34624233;

            // ldrb r0, [r0, r2]
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);

            // lsl r1, r0, #2
            ctx.R1 = ctx.R0 << 2;

            // The byte times 4 indexes a word table: a byte of 2 reads the word at 34637952 + 8,
            // which is stored at object+184.
            Scheduler.Cycles += ReadWordCycles(34367716);
            ctx.R0 = 34637952;

            // ldr r1, [r0, r1]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);

            // adds r0, r5, #0; adds r0, #184; str r1, [r0]
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 184;
            // After this store, 10 << 14 = 163840 goes to object+188; object+108 was zeroed just
            // before.
            Memory.Write32(ctx.R0, ctx.R1);

            // mov r1, #10
            ctx.R1 = 10;

            // adds r0, r5, #0
            ctx.R0 = ctx.R5;

            // lsl r1, r1, #14
            ctx.R1 = ctx.R1 << 14;

            // adds r0, #188
            ctx.R0 = ctx.R0 + 188;

            // str r1, [r0]
            Memory.Write32(ctx.R0, ctx.R1);

            // cmp r7, #0
            { uint _l = ctx.R7; uint _r = 0; uint _d = _l - _r; ctx.N = (int)_d < 0; ctx.Z = _d == 0; ctx.C = _l >= _r; ctx.V = (int)((_l ^ _r) & (_l ^ _d)) < 0; }

            // beq
            if (ctx.Z) {
                // A zero R7 (the incoming R3) skips to the path that asks FUN_02098988 about the
                // byte at args+7.
                Scheduler.Cycles += JumpCycles(34367512, true);
                goto LABEL_34367512;
            }

            Scheduler.Cycles += FetchCycles(34367488, 4, true);

            // R4 now holds the address of the scratch area at R13+60, so the argument pointer is
            // not used again on this path.
            ctx.R4 = ctx.R13 + 60;

            // adds r0, r4, #0
            { uint _l = ctx.R4; uint _r = 0; uint _s = _l + _r; ctx.N = (int)_s < 0; ctx.Z = _s == 0; ctx.C = _s < _l; ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0; ctx.R0 = _s; }

            // bl FUN_01FF865C
            Scheduler.Cycles += 2;
            // This call is charged a fixed 2 cycles instead of a JumpCycles cost.
            ctx.R14 = 34367497 | 1;
            PushActiveCall(34367496);
            Funcs.FUN_01FF865C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367496)) return;
            LABEL_34367496:

            Scheduler.Cycles += FetchCycles(34367488, 4, true);

            // FUN_02095118 gets the scratch area at R13+96 and the incoming R3.
            ctx.R0 = ctx.R13 + 96;

            // adds r1, r7, #0
            ctx.R1 = ctx.R7;
            { uint _l = ctx.R1; uint _r = 0; uint _s = _l + _r; ctx.N = (int)_s < 0; ctx.Z = _s == 0; ctx.C = _s < _l; ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0; ctx.R1 = _s; }

            // bl FUN_02095118
            Scheduler.Cycles += JumpCycles(34165016, true);
            ctx.R14 = 34367505 | 1;
            PushActiveCall(34367504);
            Funcs.FUN_02095118(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367504)) return;
            LABEL_34367504:

            Scheduler.Cycles += FetchCycles(34367488, 4, true);

            // adds r0, r5, #0
            ctx.R0 = ctx.R5;

            // adds r1, r6, #0
            ctx.R1 = ctx.R6;

            // adds r2, r4, #0
            ctx.R2 = ctx.R4;
            { uint _l = ctx.R2; uint _r = 0; uint _s = _l + _r; ctx.N = (int)_s < 0; ctx.Z = _s == 0; ctx.C = _s < _l; ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0; ctx.R2 = _s; }

            // Joins the shared call with R0 = object, R1 = incoming R2 and R2 = R13+60.
            Scheduler.Cycles += JumpCycles(34367652, true);
            goto LABEL_34367652;

            // Zero-R7 path: R4 still holds the argument pointer here.
            LABEL_34367512:
            Scheduler.Cycles += FetchCycles(34367488, 3, true);

            // ldrb r0, [r4, #7]
            ctx.R0 = Memory.Read8(ctx.R4 + 7);

            // bl FUN_02098988
            Scheduler.Cycles += JumpCycles(34179464, true);
            // A non-zero result is used as an object whose first word points to a table; the entry
            // 12 bytes into that table is called.
            ctx.R14 = 34367519 | 1;
            PushActiveCall(34367518);
            Funcs.FUN_02098988(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367518)) return;
            LABEL_34367518:

            Scheduler.Cycles += FetchCycles(34367488, 1, true) + FetchCycles(34367520, 1, true);

            // cmp r0, #0
            { uint _l = ctx.R0; uint _r = 0; uint _d = _l - _r; ctx.N = (int)_d < 0; ctx.Z = _d == 0; ctx.C = _l >= _r; ctx.V = (int)((_l ^ _r) & (_l ^ _d)) < 0; }

            // beq
            if (ctx.Z) {
                // A zero result goes to the path that fills the scratch area at R13+12.
                Scheduler.Cycles += JumpCycles(34367536, true);
                goto LABEL_34367536;
            }

            Scheduler.Cycles += FetchCycles(34367520, 3, true);

            // ldr r1, [r0]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);

            // ldr r1, [r1, #12]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12);

            // blx r1
            uint _target = ctx.R1;
            // For this indirect call, JumpCycles takes Thumb mode from bit 0 of the target, and
            // LookupFunc maps the address to a method.
            ctx.R14 = 34367529 | 1;
            Scheduler.Cycles += JumpCycles(_target, (_target & 1) != 0);
            LookupFunc(_target)(ctx);
            // Same unwinding check as after the direct calls.
            if (IsUnwinding && !TryResumeAt(34367528)) return;
            LABEL_34367528:

            Scheduler.Cycles += FetchCycles(34367520, 4, true);

            // adds r2, r0, #0
            ctx.R2 = ctx.R0;

            // adds r0, r5, #0
            ctx.R0 = ctx.R5;

            // adds r1, r6, #0
            ctx.R1 = ctx.R6;
            { uint _l = ctx.R1; uint _r = 0; uint _s = _l + _r; ctx.N = (int)_s < 0; ctx.Z = _s == 0; ctx.C = _s < _l; ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0; ctx.R1 = _s; }

            // Joins with R0 = object, R1 = incoming R2, and R2 = the value returned by the table
            // call.
            Scheduler.Cycles += JumpCycles(34367652, true);
            goto LABEL_34367652;

            // Third path: R13+12 is passed to FUN_01FF865C and later as R2, and the writes to
            // R13+48, +52 and +56 land 36, 40 and 44 bytes into that area.
            LABEL_34367536:
            Scheduler.Cycles += FetchCycles(34367520, 3, true);

            // adds r0, r13, #0; adds r0, #12
            ctx.R0 = ctx.R13 + 12;

            // bl FUN_01FF865C
            Scheduler.Cycles += 2;
            ctx.R14 = 34367543 | 1;
            PushActiveCall(34367542);
            Funcs.FUN_01FF865C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367542)) return;
            LABEL_34367542:

            // adds r0, r5, #0; adds r0, #120; ldrb r0, [r0]
            Scheduler.Cycles += FetchCycles(34367520, 5, true);
            // Reads back the byte stored at object+120 earlier, unless a callee has changed it.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 120;
            ctx.R0 = Memory.Read8(ctx.R0);

            // cmp r0, #0
            { uint _l = ctx.R0; uint _r = 0; uint _d = _l - _r; ctx.Z = _d == 0; ctx.V = (int)((_l ^ _r) & (_l ^ _d)) < 0; }

            // bne
            if (!ctx.Z) {
                // A non-zero byte selects 14 and a zero byte selects 2.
                Scheduler.Cycles += JumpCycles(34367556, true);
                goto LABEL_34367556;
            }
            else
            {
                // mov r0, #2
                Scheduler.Cycles += FetchCycles(34367552, 2, true);
                ctx.R0 = 2;

                Scheduler.Cycles += JumpCycles(34367558, true);
                goto LABEL_34367558;
            }

            LABEL_34367556:
            // mov r0, #14
            Scheduler.Cycles += FetchCycles(34367552, 1, true);
            ctx.R0 = 14;

            // Shifted left by 16, 14 becomes 917504 and 2 becomes 131072; the result is stored at
            // R13+48.
            LABEL_34367558:
            // lsl r0, r0, #16
            Scheduler.Cycles += FetchCycles(34367552, 6, true);
            uint _lsl = ctx.R0 << 16;
            // Carry is taken from bit 16, the last bit that lsl #16 shifts out; the lsl #12 and
            // lsl #24 steps below use bits 20 and 8 in the same way.
            ctx.C = (ctx.R0 & 0x10000) != 0;
            ctx.R0 = _lsl;

            // str r0, [r13, #48]
            Memory.Write32(ctx.R13 + 48, ctx.R0);

            // movs r4, #192
            ctx.R0 = 192;
            // R0 and R4 both hold 192, so the first FUN_02034920 call gets 192 and both later
            // calls get the value in R4.
            uint _imm = 192;
            ctx.N = (int)_imm < 0;
            ctx.Z = _imm == 0;
            ctx.R4 = _imm;

            // bl FUN_02034920
            Scheduler.Cycles += JumpCycles(33769760, true);
            ctx.R14 = 34367571 | 1;
            PushActiveCall(34367570);
            Funcs.FUN_02034920(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367570)) return;
            LABEL_34367570:

            // cmp r0, #0
            Scheduler.Cycles += FetchCycles(34367552, 2, true);
            { uint _l = ctx.R0; ctx.Z = _l == 0; }

            // beq
            if (ctx.Z) {
                // A zero result takes the branch that ends in FUN_02019174 instead of
                // FUN_02018F44.
                Scheduler.Cycles += JumpCycles(34367598, true);
                goto LABEL_34367598;
            }

            // adds r0, r4, #0
            Scheduler.Cycles += FetchCycles(34367552, 3, true);
            { uint _l = ctx.R4; uint _r = 0; uint _s = _l + _r; ctx.N = (int)_s < 0; ctx.Z = _s == 0; ctx.C = _s < _l; ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0; ctx.R0 = _s; }

            // bl FUN_02034920
            Scheduler.Cycles += JumpCycles(33769760, true);
            ctx.R14 = 34367581 | 1;
            PushActiveCall(34367580);
            Funcs.FUN_02034920(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367580)) return;
            LABEL_34367580:

            // lsl r0, r0, #12
            Scheduler.Cycles += FetchCycles(34367552, 2, true) + FetchCycles(34367584, 1, true);
            // The second result is shifted left by 12 before FUN_020182C8: for example, 3 becomes
            // 12288.
            uint _lsl1 = ctx.R0 << 12;
            ctx.N = (int)_lsl1 < 0;
            ctx.Z = _lsl1 == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = _lsl1;

            // bl FUN_020182C8
            Scheduler.Cycles += JumpCycles(33653448, false);
            ctx.R14 = 34367587 | 1;
            PushActiveCall(34367586);
            Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367586)) return;
            LABEL_34367586:

            Scheduler.Cycles += FetchCycles(34367584, 5, true);

            // adds r1, r0, #0
            { uint _l = ctx.R0; uint _r = 0; uint _s = _l + _r; ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0; ctx.R1 = _s; }

            // mov r0, #63
            ctx.R0 = 63;

            // lsl r0, r0, #24
            uint _lsl4 = ctx.R0 << 24;
            // 63 << 24 = 1056964608 goes in R0, and FUN_020182C8's result in R1, for FUN_02018F44.
            ctx.N = (int)_lsl4 < 0;
            ctx.Z = _lsl4 == 0;
            ctx.C = (ctx.R0 & 0x100) != 0;
            ctx.R0 = _lsl4;

            // bl FUN_02018F44
            Scheduler.Cycles += JumpCycles(33656644, false);
            ctx.R14 = 34367597 | 1;
            PushActiveCall(34367596);
            Funcs.FUN_02018F44(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367596)) return;
            LABEL_34367596:

            Scheduler.Cycles += FetchCycles(34367584, 1, true);

            // Skips the other branch and lands on the FUN_020189D8 call that both branches share.
            Scheduler.Cycles += JumpCycles(34367618, true);
            goto LABEL_34367618;

            // Zero branch of the first FUN_02034920 result.
            LABEL_34367598:
            // adds r0, r4, #0
            Scheduler.Cycles += FetchCycles(34367584, 3, true);
            { uint _l = ctx.R4; uint _r = 0; uint _s = _l + _r; ctx.N = (int)_s < 0; ctx.Z = _s == 0; ctx.C = _s < _l; ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0; ctx.R0 = _s; }

            // bl FUN_02034920
            Scheduler.Cycles += JumpCycles(33769760, true);
            ctx.R14 = 34367605 | 1;
            PushActiveCall(34367604);
            Funcs.FUN_02034920(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367604)) return;
            LABEL_34367604:

            // lsl r0, r0, #12
            Scheduler.Cycles += FetchCycles(34367584, 3, true);
            uint _lsl2 = ctx.R0 << 12;
            ctx.N = (int)_lsl2 < 0;
            ctx.Z = _lsl2 == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = _lsl2;

            // bl FUN_020182C8
            Scheduler.Cycles += JumpCycles(33653448, false);
            ctx.R14 = 34367611 | 1;
            PushActiveCall(34367610);
            Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367610)) return;
            LABEL_34367610:

            Scheduler.Cycles += FetchCycles(34367584, 3, true) + FetchCycles(34367616, 1, true);

            // mov r1, #63
            ctx.R1 = 63;

            // lsl r1, r1, #24
            uint _lsl5 = ctx.R1 << 24;
            // Here the operands are swapped: R0 keeps FUN_020182C8's result and R1 gets 1056964608
            // for FUN_02019174.
            ctx.N = (int)_lsl5 < 0;
            ctx.Z = _lsl5 == 0;
            ctx.C = (ctx.R1 & 0x100) != 0;
            ctx.R1 = _lsl5;

            // bl FUN_02019174
            Scheduler.Cycles += JumpCycles(33657204, false);
            ctx.R14 = 34367619 | 1;
            PushActiveCall(34367618);
            Funcs.FUN_02019174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367618)) return;
            LABEL_34367618:

            Scheduler.Cycles += FetchCycles(34367616, 2, true);

            // bl FUN_020189D8
            Scheduler.Cycles += JumpCycles(33655256, false);
            ctx.R14 = 34367623 | 1;
            PushActiveCall(34367622);
            Funcs.FUN_020189D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367622)) return;
            // The FUN_020189D8 result is stored as-is at R13+52. It is then halved, rounding
            // toward zero by adding the sign bit before the arithmetic shift, and 2 << 14 = 32768
            // is added; this goes to R13+56. For -5: -5 + 1 = -4, >> 1 gives -2, stored as 32766.
            // For 7: 3 + 32768 = 32771.
            LABEL_34367622:

            Scheduler.Cycles += FetchCycles(34367616, 12, true);

            // lsr r1, r0, #31
            ctx.R1 = ctx.R0 >> 31;

            // adds r1, r0, r1
            ctx.R1 = ctx.R0 + ctx.R1;

            // str r0, [r13, #52]
            Memory.Write32(ctx.R13 + 52, ctx.R0);

            // mov r0, #2
            ctx.R0 = 2;

            // asr r1, r1, #1
            ctx.R1 = (uint)((int)ctx.R1 >> 1);

            // lsl r0, r0, #14
            ctx.R0 = ctx.R0 << 14;

            // adds r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;

            // str r0, [r13, #56]
            Memory.Write32(ctx.R13 + 56, ctx.R0);

            // adds r0, r5, #0
            { uint _l = ctx.R5; uint _r = 0; uint _s = _l + _r; ctx.N = (int)_s < 0; ctx.Z = _s == 0; ctx.C = _s < _l; ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0; ctx.R0 = _s; }

            // ldr r1, [r0]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);

            // ldr r1, [r1, #12]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12);

            // blx r1
            uint _target2 = ctx.R1;
            // Calls the entry 12 bytes into the table whose address is the object's first word,
            // with the object in R0; its result becomes R1 for FUN_020C66C0, and R2 becomes
            // R13+12.
            ctx.R14 = 34367647 | 1;
            Scheduler.Cycles += JumpCycles(_target2, (_target2 & 1) != 0);
            LookupFunc(_target2)(ctx);
            if (IsUnwinding && !TryResumeAt(34367646)) return;
            LABEL_34367646:

            Scheduler.Cycles += FetchCycles(34367616, 1, true) + FetchCycles(34367648, 2, true);

            // adds r1, r0, #0
            ctx.R1 = ctx.R0;

            // adds r0, r5, #0
            ctx.R0 = ctx.R5;
            { uint _l = ctx.R0; uint _r = 0; uint _s = _l + _r; ctx.N = (int)_s < 0; ctx.Z = _s == 0; ctx.C = _s < _l; ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0; ctx.R0 = _s; }

            // adds r2, r13, #0
            ctx.R2 = ctx.R13;

            // adds r2, #12
            ctx.R2 = ctx.R2 + 12;

            // All three paths meet here with R0 = object, and R1 and R2 set by the chosen path.
            LABEL_34367652:
            // bl FUN_020C66C0
            Scheduler.Cycles += FetchCycles(34367648, 2, true);
            Scheduler.Cycles += JumpCycles(34367168, true);
            ctx.R14 = 34367657 | 1;
            PushActiveCall(34367656);
            Funcs.FUN_020C66C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367656)) return;
            LABEL_34367656:

            // adds r0, r5, #0
            Scheduler.Cycles += FetchCycles(34367648, 3, true);
            { uint _l = ctx.R5; uint _r = 0; uint _s = _l + _r; ctx.N = (int)_s < 0; ctx.Z = _s == 0; ctx.C = _s < _l; ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0; ctx.R0 = _s; }

            // bl FUN_020C4980
            Scheduler.Cycles += JumpCycles(34359680, true);
            // The result of FUN_020C4980(object) decides whether FUN_020C499C and FUN_020C4A2C
            // run.
            ctx.R14 = 34367663 | 1;
            PushActiveCall(34367662);
            Funcs.FUN_020C4980(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367662)) return;
            LABEL_34367662:

            // cmp r0, #0
            Scheduler.Cycles += FetchCycles(34367648, 2, true);
            { uint _l = ctx.R0; ctx.Z = _l == 0; }

            // beq
            if (ctx.Z) {
                // A zero result skips both calls and goes straight to the epilogue.
                Scheduler.Cycles += JumpCycles(34367692, true);
                goto LABEL_34367692;
            }

            // mov r1, #0
            Scheduler.Cycles += FetchCycles(34367648, 7, true) + FetchCycles(34367680, 2, true);
            // Stack words R13+0 = 0 and R13+4 = 1 are set for FUN_020C499C, which also gets R0 =
            // object, R1 = 0, R2 = 0 and R3 = 1 << 12 = 4096.
            ctx.R1 = 0;

            // str r1, [r13, #0]
            Memory.Write32(ctx.R13 + 0, ctx.R1);

            // mov r3, #1
            ctx.R3 = 1;

            // str r3, [r13, #4]
            Memory.Write32(ctx.R13 + 4, ctx.R3);

            // adds r0, r5, #0
            ctx.R0 = ctx.R5;
            { uint _l = ctx.R0; uint _r = 0; uint _s = _l + _r; ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0; ctx.R0 = _s; }

            // mov r2, #0
            ctx.R2 = 0;

            // lsl r3, r3, #12
            uint _lsl3 = ctx.R3 << 12;
            ctx.N = (int)_lsl3 < 0;
            ctx.Z = _lsl3 == 0;
            ctx.C = (ctx.R3 & 0x100000) != 0;
            ctx.R3 = _lsl3;

            // bl FUN_020C499C
            Scheduler.Cycles += JumpCycles(34359708, true);
            ctx.R14 = 34367685 | 1;
            PushActiveCall(34367684);
            Funcs.FUN_020C499C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367684)) return;
            LABEL_34367684:

            Scheduler.Cycles += FetchCycles(34367680, 4, true);

            Scheduler.Cycles += ReadWordCycles(34367720);
            // FUN_020C4A2C receives the object in R0 and this constant in R1.
            ctx.R1 = 34655612;

            // adds r0, r5, #0
            ctx.R0 = ctx.R5;
            { uint _l = ctx.R0; uint _r = 0; uint _s = _l + _r; ctx.N = (int)_s < 0; ctx.Z = _s == 0; ctx.C = _s < _l; ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0; ctx.R0 = _s; }

            // bl FUN_020C4A2C
            Scheduler.Cycles += JumpCycles(34359852, true);
            ctx.R14 = 34367693 | 1;
            PushActiveCall(34367692);
            Funcs.FUN_020C4A2C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34367692)) return;
            LABEL_34367692:

            Scheduler.Cycles += 1 + FetchCycles(34367680, 3, true);

            // adds r0, r5, #0
            { uint _l = ctx.R5; uint _r = 0; uint _s = _l + _r; ctx.N = (int)_s < 0; ctx.Z = _s == 0; ctx.C = _s < _l; ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0; ctx.R0 = _s; }

            // add r13, #108; pop {r4, r5, r6, r7, pc}
            ctx.R13 += 108;
            // After the 108-byte frame is released, R4–R7 come back from the five saved words, and
            // the saved R14 becomes the new pc.
            uint _addr = ctx.R13;
            ctx.R4 = Memory.Read32(_addr);
            ctx.R5 = Memory.Read32(_addr + 4);
            ctx.R6 = Memory.Read32(_addr + 8);
            ctx.R7 = Memory.Read32(_addr + 12);
            uint _pc = Memory.Read32(_addr + 16);
            Scheduler.Cycles -= SequentialSaving(_addr, 5, false);
            // R13 ends 20 bytes higher, back to its value on entry.
            ctx.R13 = _addr + 20;
            Scheduler.Cycles += JumpCycles(_pc, (_pc & 1) != 0);
            // A popped pc equal to the entry return address is a plain return; its bit 0 then sets
            // the Thumb state at function_exit.
            if ((_pc & ~1u) == _funcId) goto function_exit;
            // A popped pc that lands on one of this method's labels continues the body at that
            // label.
            switch (_pc & ~1u)
            {
                case 34367404: goto LABEL_34367404;
                case 34367406: goto LABEL_34367406;
                case 34367512: goto LABEL_34367512;
                case 34367528: goto LABEL_34367528;
                case 34367536: goto LABEL_34367536;
                case 34367556: goto LABEL_34367556;
                case 34367558: goto LABEL_34367558;
                case 34367598: goto LABEL_34367598;
                case 34367618: goto LABEL_34367618;
                case 34367646: goto LABEL_34367646;
                case 34367652: goto LABEL_34367652;
                case 34367692: goto LABEL_34367692;
                default: break;
            }
            // Any other address from 34367354 up to 34367723 has no label and raises JumpError.
            if ((_pc & ~1u) >= 34367354 && (_pc & ~1u) < 34367724)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C6778", 34367696, _pc);
            // An address outside the routine is run through IndirectJump, and TailJump is then
            // given the R14 captured before that jump, together with _funcId.
            uint _returnAddr = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pc);
            LibRecomp.ARM9.Recomp.TailJump(ctx, _returnAddr, _funcId);

            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped pc and keeps the
            // other CPSR bits.
            function_exit:
            { uint _bits = _pc & 1u; ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (_bits << 5), 0xFF); }
        }
    }
}
