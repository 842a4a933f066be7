/*
 * Runs an ARM routine against the emulated registers and memory. R4 holds the base pointer from
 * R0, and R5 points at the record R1 selects in a table of 0x256-byte records at 0x021A1B8C. The
 * loop starting at L_02052AE4 counts passes in the stack frame and calls FUN_020D7128, testing its
 * result against a bit mask. A selector byte filled by FUN_020D703C chooses one of three stages,
 * which move data from the buffer at R4+0x1960 into the record and advance a state byte at R4+42.
 * State 4 returns R0 = 1, while too many passes or a nonzero word at 0x02132508 returns
 * 0xFFFFFFFF. Each call site records its return label so a pending resume or an unwinding callee
 * re-enters at the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the base pointer in R0 and a record index in R1, and keeps R4-R7 and the return
        /// address on the stack. It leaves R0 = 1 when the state byte reaches 4, or 0xFFFFFFFF when
        /// the loop stops early.
        /// </summary>
        public static void FUN_02052ABC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02052ABC);
            // Entry return address without its Thumb bit, kept to recognise the ordinary return in
            // the epilogue.
            uint r14 = ctx.R14 & 0xFFFFFFFEu;
            // With a resume pending, control jumps straight to the label of the matching return
            // point or loop head and skips the prologue, so the code reads its locals from the
            // stack frame that already exists.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02052AE4)) goto L_02052AE4;
                if (Recomp.TakePendingResume(0x02052AF4)) goto L_02052AF4;
                if (Recomp.TakePendingResume(0x02052B04)) goto L_02052B04;
                if (Recomp.TakePendingResume(0x02052B0A)) goto L_02052B0A;
                if (Recomp.TakePendingResume(0x02052B24)) goto L_02052B24;
                if (Recomp.TakePendingResume(0x02052B30)) goto L_02052B30;
                if (Recomp.TakePendingResume(0x02052B38)) goto L_02052B38;
                if (Recomp.TakePendingResume(0x02052B46)) goto L_02052B46;
                if (Recomp.TakePendingResume(0x02052B54)) goto L_02052B54;
                if (Recomp.TakePendingResume(0x02052B60)) goto L_02052B60;
                if (Recomp.TakePendingResume(0x02052B74)) goto L_02052B74;
                if (Recomp.TakePendingResume(0x02052B80)) goto L_02052B80;
                if (Recomp.TakePendingResume(0x02052BAC)) goto L_02052BAC;
                if (Recomp.TakePendingResume(0x02052BB6)) goto L_02052BB6;
                if (Recomp.TakePendingResume(0x02052BC4)) goto L_02052BC4;
                if (Recomp.TakePendingResume(0x02052BD0)) goto L_02052BD0;
                if (Recomp.TakePendingResume(0x02052BD8)) goto L_02052BD8;
                if (Recomp.TakePendingResume(0x02052BE8)) goto L_02052BE8;
                if (Recomp.TakePendingResume(0x02052BFA)) goto L_02052BFA;
                if (Recomp.TakePendingResume(0x02052C04)) goto L_02052C04;
                if (Recomp.TakePendingResume(0x02052C14)) goto L_02052C14;
                if (Recomp.TakePendingResume(0x02052C26)) goto L_02052C26;
                if (Recomp.TakePendingResume(0x02052C34)) goto L_02052C34;
                if (Recomp.TakePendingResume(0x02052C3E)) goto L_02052C3E;
                if (Recomp.TakePendingResume(0x02052C50)) goto L_02052C50;
                if (Recomp.TakePendingResume(0x02052C62)) goto L_02052C62;
                if (Recomp.TakePendingResume(0x02052C6E)) goto L_02052C6E;
                if (Recomp.TakePendingResume(0x02052C72)) goto L_02052C72;
                if (Recomp.TakePendingResume(0x02052C74)) goto L_02052C74;
            }
            // ---- Prologue ----
            Scheduler.Cycles += FetchCycles(0x02052AA0, 2, true) + FetchCycles(0x02052AC0, 16, true) + FetchCycles(0x02052AE0, 2, true);
            Recomp.NoteBlock(ctx, 0x02052ABC);
            // In this method, events are checked at block starts like this one, once the
            // accumulated cycle count reaches Scheduler.NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02052ABC);
            {
                // Stores R4-R7 and the link register in ascending order at sp-20 and lowers sp by
                // the same 20 bytes; the epilogue reads them back from the same offsets.
                uint __sp = ctx.R13;
                uint __base = (uint)(__sp - 20);
                Memory.Write32(__base + 0, ctx.R4);
                Memory.Write32(__base + 4, ctx.R5);
                Memory.Write32(__base + 8, ctx.R6);
                Memory.Write32(__base + 12, ctx.R7);
                Memory.Write32(__base + 16, ctx.R14);
                ctx.R13 = (uint)(__sp - 20);
                Scheduler.Cycles -= SequentialSaving(__base, 5, true);
            }
            // A further 20 bytes of locals: [sp+0] is the index of the 14-step loop, [sp+4] the
            // pass counter, [sp+8] the first-pass flag, and [sp+12] and [sp+16] the destination
            // bases for the 20-byte loops. The epilogue releases them before reading the saved
            // registers.
            ctx.R13 = ctx.R13 - 20u;
            ctx.R4 = ctx.R0;
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // Each ReadWordCycles charges for reading a literal word; the value itself follows as
            // a constant.
            Scheduler.Cycles += ReadWordCycles(0x02052C78);
            ctx.R0 = 0x256u;
            Scheduler.Cycles += ReadWordCycles(0x02052C7C);
            ctx.R2 = 0x021A1B8Cu;
            ctx.R0 = ctx.R1 * ctx.R0;
            // R5 = 0x021A1B8C + R1 * 0x256; for R1 = 2 that is 0x021A1B8C + 0x4AC = 0x021A2038. R5
            // stays fixed for the rest of the method and is the base of every record write.
            ctx.R5 = ctx.R2 + ctx.R0;
            ctx.R1 = ctx.R4;
            ctx.R0 = 0u;
            ctx.R1 = ctx.R1 + 42;
            // The state byte at R4+42 starts at 0. The stages set it to 1, 2, 3 or 4, and only 4
            // ends the method with R0 = 1.
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x02052C80);
            ctx.R0 = 0x1960u;
            ctx.R1 = 0u;
            // First call to FUN_0200E480, with R0 = R4+0x1960, R1 = 0 and R2 = 0xC8; the same call
            // is made again at L_02052C62.
            ctx.R0 = AddS(ctx, ctx.R4, ctx.R0);
            ctx.R2 = MovS(ctx, 0xC8u);
            Scheduler.Cycles += JumpCycles(0x0200E480, true);
            // R14 carries the return address with bit 0 set, marking it as a Thumb address;
            // PushActiveCall records the label this call comes back to.
            ctx.R14 = 0x02052AE5u;
            Recomp.PushActiveCall(0x02052AE4);
            FUN_0200E480(ctx);
            Recomp.PopActiveCall();
            // If the callee left the runtime unwinding, control continues at the next label only
            // when TryResumeAt accepts this return point. Otherwise the method returns at once
            // with its stack frame still allocated.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052AE4))
                return;
        // Loop head for every retry, reached again from L_02052C72; the word at 0x021324D0+0x38 =
        // 0x02132508 is read fresh on each pass.
        L_02052AE4: ;
            Scheduler.Cycles += FetchCycles(0x02052AE0, 4, true);
            Recomp.NoteBlock(ctx, 0x02052AE4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02052AE4);
            Scheduler.Cycles += ReadWordCycles(0x02052C84);
            ctx.R0 = 0x021324D0u;
            ctx.R0 = Loads.Word(ctx.R0 + 0x38u);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02052AF4, true);
                goto L_02052AF4;
            }
            Scheduler.Cycles += FetchCycles(0x02052AE0, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x02052C88);
            ctx.R1 = 0x708u;
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.N = ((int)(ctx.R0 - ctx.R1) < 0);
            ctx.Z = ((ctx.R0 - ctx.R1) == 0);
            ctx.V = (((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ (ctx.R0 - ctx.R1))) >> 31) != 0;
            // Flags are those of counter - 0x708 as a signed compare, and Z or N != V means
            // counter <= 0x708, so the pass goes on to L_02052B0A. For counter 0x709 the
            // difference is 1, no branch is taken, and control falls into L_02052AF4.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02052B0A, true);
                goto L_02052B0A;
            }
        // Reached when the word at 0x02132508 is nonzero or the counter is above 0x708. With
        // counter <= 0x708 the method returns 0xFFFFFFFF at once; otherwise it first calls
        // FUN_020D6E70.
        L_02052AF4: ;
            Scheduler.Cycles += FetchCycles(0x02052AE0, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x02052C88);
            ctx.R1 = 0x708u;
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.N = ((int)(ctx.R0 - ctx.R1) < 0);
            ctx.Z = ((ctx.R0 - ctx.R1) == 0);
            ctx.C = (ctx.R0 >= ctx.R1);
            ctx.V = (((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ (ctx.R0 - ctx.R1))) >> 31) != 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02052B04, true);
                goto L_02052B04;
            }
            Scheduler.Cycles += FetchCycles(0x02052AE0, 2, true) + FetchCycles(0x02052B00, 2, true);
            Scheduler.Cycles += ReadWordCycles(0x02052C8C);
            // FUN_020D6E70 gets R0 = 0x0227AE74 and R1 = 0. The same base goes to FUN_020D7070,
            // FUN_020D7128 and FUN_020D703C.
            ctx.R0 = 0x0227AE74u;
            ctx.R1 = MovS(ctx, 0u);
            Scheduler.Cycles += JumpCycles(0x020D6E70, true);
            ctx.R14 = 0x02052B05u;
            Recomp.PushActiveCall(0x02052B04);
            FUN_020D6E70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052B04))
                return;
        L_02052B04: ;
            Scheduler.Cycles += FetchCycles(0x02052B00, 3, true);
            ctx.R0 = 0u;
            // R0 = ~0 = 0xFFFFFFFF, the early-exit result, with N set and Z clear.
            ctx.R0 = ~ctx.R0;
            ctx.N = (int)(uint)(ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += JumpCycles(0x02052C74, true);
            goto L_02052C74;
        L_02052B0A: ;
            Scheduler.Cycles += FetchCycles(0x02052B00, 5, true);
            // The counter in [sp+4] grows by one before anything else in the pass, so the first
            // pass stores 1 and the last one allowed stores 0x709.
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.Z = ctx.R0 == 0u;
            // The flag at [sp+8] is 1 only on the first pass, so the block up to L_02052B30 runs
            // once per call.
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02052B30, true);
                goto L_02052B30;
            }
            Scheduler.Cycles += FetchCycles(0x02052B00, 6, true) + FetchCycles(0x02052B20, 2, true);
            Scheduler.Cycles += ReadWordCycles(0x02052C90);
            ctx.R6 = 0x1898u;
            ctx.R1 = 0u;
            // Clearing the flag here keeps this setup from running on later passes.
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            // Calls FUN_0200E480 with R0 = R4+0x1898, R1 = 0, R2 = 0xC8; the store below relies on
            // R6 still holding 0x1898 after the call.
            ctx.R0 = AddS(ctx, ctx.R4, ctx.R6);
            ctx.R1 = 0u;
            ctx.R2 = MovS(ctx, 0xC8u);
            Scheduler.Cycles += JumpCycles(0x0200E480, true);
            ctx.R14 = 0x02052B25u;
            Recomp.PushActiveCall(0x02052B24);
            FUN_0200E480(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052B24))
                return;
        L_02052B24: ;
            Scheduler.Cycles += FetchCycles(0x02052B20, 6, true);
            ctx.R0 = 0x4Du;
            // Writes byte 0x4D at R4+0x1898, then passes R0 = 0x0227AE74 and R1 = R4+0x1898 to
            // FUN_020D7070.
            Memory.Write8(ctx.R4 + ctx.R6, (byte)ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x02052C8C);
            ctx.R0 = 0x0227AE74u;
            ctx.R1 = AddS(ctx, ctx.R4, ctx.R6);
            Scheduler.Cycles += JumpCycles(0x020D7070, true);
            ctx.R14 = 0x02052B31u;
            Recomp.PushActiveCall(0x02052B30);
            FUN_020D7070(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052B30))
                return;
        L_02052B30: ;
            Scheduler.Cycles += FetchCycles(0x02052B20, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x02052C8C);
            ctx.R7 = 0x0227AE74u;
            // R7 keeps 0x0227AE74 for the call at L_02052B46; AddS with 0 only sets flags.
            ctx.R0 = AddS(ctx, ctx.R7, 0u);
            Scheduler.Cycles += JumpCycles(0x020D7128, true);
            ctx.R14 = 0x02052B39u;
            Recomp.PushActiveCall(0x02052B38);
            FUN_020D7128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052B38))
                return;
        L_02052B38: ;
            Scheduler.Cycles += 1 + FetchCycles(0x02052B20, 4, true) + FetchCycles(0x02052B40, 2, true);
            Scheduler.Cycles += ReadWordCycles(0x02052C94);
            ctx.R6 = 0x1890u;
            ctx.R2 = 1u;
            // Tests R0 from FUN_020D7128 against 1 << (low byte of the word at R4+0x1890); for a
            // word of 3 the mask is 8, so bit 3 decides. R1 keeps the word for the next call.
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R6);
            ctx.R2 = Shifter.LSL(ctx.R2, ctx.R1 & 0xFFu);
            ctx.C = Shifter.LSLCarry(1u, ctx.R1 & 0xFFu, ctx.C);
            ctx.N = (int)(ctx.R0 & ctx.R2) < 0;
            ctx.Z = (ctx.R0 & ctx.R2) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02052B46u, true);
                goto L_02052B46;
            }
            // Mask bit clear: skip the buffer clear, call FUN_020249A8 and retry from the loop
            // head.
            Scheduler.Cycles += FetchCycles(0x02052B40, 1, true);
            Scheduler.Cycles += JumpCycles(0x02052C6E, true);
            goto L_02052C6E;
        L_02052B46: ;
            Scheduler.Cycles += FetchCycles(0x02052B40, 7, true);
            ctx.R2 = ctx.R6;
            ctx.R2 = ctx.R2 + 208;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R1 + 1u;
            // FUN_020D703C gets R0 = 0x0227AE74, R1 = the word at R4+0x1890 plus 1, and R2 =
            // R4+0x1890+208 = R4+0x1960, the buffer whose first byte is the selector tested below.
            ctx.R2 = AddS(ctx, ctx.R4, ctx.R2);
            Scheduler.Cycles += JumpCycles(0x020D703C, true);
            ctx.R14 = 0x02052B55u;
            Recomp.PushActiveCall(0x02052B54);
            FUN_020D703C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052B54))
                return;
        L_02052B54: ;
            Scheduler.Cycles += FetchCycles(0x02052B40, 5, true);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 208;
            ctx.R0 = Memory.Read8(ctx.R4 + ctx.R0);
            ctx.C = (ctx.R0 >= 3u);
            ctx.Z = ((ctx.R0 - 3u) == 0);
            // Unsigned compare with 3: C clear or Z set means selector <= 3 and goes to the jump
            // table, while 4 to 255 go straight to L_02052C62.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02052B60, true);
                goto L_02052B60;
            }
            Scheduler.Cycles += FetchCycles(0x02052B40, 1, true);
            Scheduler.Cycles += JumpCycles(0x02052C62, true);
            goto L_02052C62;
        L_02052B60: ;
            Scheduler.Cycles += FetchCycles(0x02052B60, 6, true);
            // Jump table: the entry address is 0x02052B66 + 2*selector + 6, so selector 0 reads
            // the halfword at 0x02052B6C and selector 3 the one at 0x02052B72. The shift pair
            // sign-extends it, and the result is added to 0x02052B6E.
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 0x02052B66u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            {
                var __target = 0x02052B6Eu + ctx.R0;
                Scheduler.Cycles += JumpCycles(__target, true);
                // Bit 0 is masked off before matching. The four selector values map onto these
                // three stage labels, and any other target raises SwitchError.
                switch (__target & ~1u)
                {
                    case 0x02052B74: goto L_02052B74;
                    case 0x02052BD8: goto L_02052BD8;
                    case 0x02052C04: goto L_02052C04;
                    default: throw Recomp.SwitchError("FUN_02052ABC", 0x02052B6A, __target);
                }
            }
        L_02052B74: ;
            Scheduler.Cycles += FetchCycles(0x02052B60, 6, true);
            // Stage one: R6 becomes R4+0x1960, and FUN_0203C1A0 gets R0 = R5 and R1 = R6+2.
            ctx.R6 = ctx.R6 + 208;
            ctx.R6 = ctx.R4 + ctx.R6;
            ctx.R0 = ctx.R5;
            ctx.R1 = AddS(ctx, ctx.R6, 2u);
            Scheduler.Cycles += JumpCycles(0x0203C1A0, true);
            ctx.R14 = 0x02052B81u;
            Recomp.PushActiveCall(0x02052B80);
            FUN_0203C1A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052B80))
                return;
        L_02052B80: ;
            Scheduler.Cycles += FetchCycles(0x02052B80, 16, true) + FetchCycles(0x02052BA0, 6, true);
            // Moves buffer fields into the record: byte +18 to R5+16, halfword +20 to R5+18,
            // halfword +22 to R5+0x24C, and bytes +24 and +25 to R5+0x24E and R5+0x24F. R7 = 0x93
            // << 2 = 0x24C is the base of the last three.
            ctx.R0 = Memory.Read8(ctx.R6 + 18);
            ctx.R7 = 0x93u;
            ctx.R7 = ctx.R7 << 2;
            Memory.Write8(ctx.R5 + 16, (byte)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R6 + 20);
            Memory.Write16(ctx.R5 + 18, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R6 + 22);
            Memory.Write16(ctx.R5 + ctx.R7, (ushort)ctx.R0);
            ctx.R0 = 24u;
            // The sign extension does not change the stored byte, since only the low 8 bits are
            // written.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R0);
            ctx.R0 = ctx.R7 + 2;
            Memory.Write8(ctx.R5 + ctx.R0, (byte)ctx.R1);
            ctx.R0 = 25u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R0);
            ctx.R0 = ctx.R7 + 3;
            Memory.Write8(ctx.R5 + ctx.R0, (byte)ctx.R1);
            ctx.R0 = ctx.R7 + 4;
            ctx.R1 = ctx.R6;
            ctx.R0 = ctx.R5 + ctx.R0;
            // FUN_02056E40 gets R0 = R5+0x250 and R1 = R6+0x1A.
            ctx.R1 = AddS(ctx, ctx.R1, 0x1Au);
            Scheduler.Cycles += JumpCycles(0x02056E40, true);
            ctx.R14 = 0x02052BADu;
            Recomp.PushActiveCall(0x02052BAC);
            FUN_02056E40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052BAC))
                return;
        L_02052BAC: ;
            Scheduler.Cycles += FetchCycles(0x02052BA0, 5, true);
            ctx.R0 = 0u;
            // Sets up the 14-step loop: index [sp] = 0, source R6 = R4+0x1980, destination R7 =
            // R5+0x24C-28 = R5+0x230.
            ctx.R7 = ctx.R7 - 28u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R6 = ctx.R6 + 32;
            ctx.R7 = ctx.R5 + ctx.R7;
        L_02052BB6: ;
            Scheduler.Cycles += FetchCycles(0x02052BA0, 5, true) + FetchCycles(0x02052BC0, 2, true);
            Recomp.NoteBlock(ctx, 0x02052BB6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02052BB6);
            // Step i calls FUN_01FF9A60 with R0 = R6+2*i, R1 = R7+2*i, R2 = 2. The index lives in
            // [sp], so it is reloaded after the call.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R2 = 2u;
            ctx.R1 = ctx.R0 << 1;
            ctx.R0 = ctx.R6 + ctx.R1;
            ctx.R1 = AddS(ctx, ctx.R7, ctx.R1);
            Scheduler.Cycles += 2;
            ctx.R14 = 0x02052BC5u;
            Recomp.PushActiveCall(0x02052BC4);
            FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052BC4))
                return;
        L_02052BC4: ;
            Scheduler.Cycles += FetchCycles(0x02052BC0, 5, true);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.N = ((int)(ctx.R0 - 14) < 0);
            ctx.V = (((ctx.R0 ^ 14) & (ctx.R0 ^ (ctx.R0 - 14))) >> 31) != 0;
            // Repeats while index < 14 as signed: after step 13 the index is 14, N equals V, and
            // the loop ends, so offsets run from 0 to 26.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02052BB6u, true);
                goto L_02052BB6;
            }
            Scheduler.Cycles += FetchCycles(0x02052BC0, 1, true);
            // Stage one ends by writing state 1 at L_02052BD0.
            ctx.R1 = 1u;
        L_02052BD0: ;
            Scheduler.Cycles += FetchCycles(0x02052BC0, 4, true);
            Recomp.NoteBlock(ctx, 0x02052BD0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02052BD0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 42;
            // Shared store of R1 into the state byte at R4+42, after which control always goes to
            // L_02052C62 and retries.
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            Scheduler.Cycles += JumpCycles(0x02052C62, true);
            goto L_02052C62;
        L_02052BD8: ;
            Scheduler.Cycles += FetchCycles(0x02052BC0, 4, true) + FetchCycles(0x02052BE0, 4, true);
            // Stage two: R7 = R4+0x1962 and [sp+12] = R5+20; the first store of R5 is overwritten
            // before any read.
            ctx.R6 = ctx.R6 + 208;
            ctx.R0 = ctx.R4 + ctx.R6;
            ctx.R7 = ctx.R0 + 2;
            ctx.R0 = ctx.R5;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R0 + 20;
            ctx.R6 = 0u;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
        L_02052BE8: ;
            Scheduler.Cycles += FetchCycles(0x02052BE0, 9, true);
            Recomp.NoteBlock(ctx, 0x02052BE8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02052BE8);
            ctx.R0 = 20u;
            ctx.R2 = ctx.R6;
            // Step i calls FUN_01FF9A60 with R0 = R7+20*i, R1 = [sp+12]+20*i, R2 = 20; for i = 8
            // both offsets are 160.
            ctx.R2 = ctx.R0 * ctx.R2;
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = ctx.R7 + ctx.R2;
            ctx.R1 = AddS(ctx, ctx.R1, ctx.R2);
            ctx.R2 = MovS(ctx, 20u);
            Scheduler.Cycles += 2;
            ctx.R14 = 0x02052BFBu;
            Recomp.PushActiveCall(0x02052BFA);
            FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052BFA))
                return;
        L_02052BFA: ;
            Scheduler.Cycles += FetchCycles(0x02052BE0, 3, true);
            ctx.R6 = ctx.R6 + 1u;
            ctx.N = ((int)(ctx.R6 - 9) < 0);
            ctx.V = (((ctx.R6 ^ 9) & (ctx.R6 ^ (ctx.R6 - 9))) >> 31) != 0;
            // Runs for i = 0 to 8, nine steps, then writes state 2 through L_02052BD0.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02052BE8u, true);
                goto L_02052BE8;
            }
            Scheduler.Cycles += FetchCycles(0x02052C00, 2, true);
            ctx.R1 = 2u;
            Scheduler.Cycles += JumpCycles(0x02052BD0u, true);
            goto L_02052BD0;
        L_02052C04: ;
            Scheduler.Cycles += FetchCycles(0x02052C00, 8, true);
            // Stage three: same source R7 = R4+0x1962, destination base [sp+16] = R5+200, index R6
            // from 0.
            ctx.R6 = ctx.R6 + 208;
            ctx.R0 = ctx.R4 + ctx.R6;
            ctx.R7 = ctx.R0 + 2;
            ctx.R0 = ctx.R5;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R0 + 200;
            ctx.R6 = 0u;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
        L_02052C14: ;
            Scheduler.Cycles += FetchCycles(0x02052C00, 4, true);
            Recomp.NoteBlock(ctx, 0x02052C14);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02052C14);
            ctx.R0 = 42u;
            // The signed state byte is reread on every step. State 2 selects destination offset
            // 20*i, and any other state selects 20*(i+9).
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            ctx.Z = ((ctx.R0 - 2u) == 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02052C26u, true);
                goto L_02052C26;
            }
            Scheduler.Cycles += FetchCycles(0x02052C00, 2, true) + FetchCycles(0x02052C20, 3, true);
            ctx.R0 = 20u;
            ctx.R2 = ctx.R6;
            ctx.R2 = ctx.R0 * ctx.R2;
            ctx.R0 = ctx.R7 + ctx.R2;
            Scheduler.Cycles += JumpCycles(0x02052C34u, true);
            goto L_02052C34;
        L_02052C26: ;
            Scheduler.Cycles += FetchCycles(0x02052C20, 7, true);
            ctx.R0 = 20u;
            ctx.R1 = ctx.R6;
            // Example for a state other than 2 and i = 1: R0 = R7+20 and R2 = 20*10 = 200, so the
            // destination is R5+200+200 = R5+400.
            ctx.R0 = ctx.R6 * ctx.R0;
            ctx.R1 = ctx.R1 + 9u;
            ctx.R2 = 20u;
            ctx.R0 = ctx.R7 + ctx.R0;
            ctx.R2 = ctx.R1 * ctx.R2;
        L_02052C34: ;
            Scheduler.Cycles += FetchCycles(0x02052C20, 5, true);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R1 = AddS(ctx, ctx.R1, ctx.R2);
            ctx.R2 = MovS(ctx, 20u);
            Scheduler.Cycles += 2;
            ctx.R14 = 0x02052C3Fu;
            Recomp.PushActiveCall(0x02052C3E);
            FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052C3E))
                return;
        L_02052C3E: ;
            Scheduler.Cycles += FetchCycles(0x02052C20, 1, true) + FetchCycles(0x02052C40, 2, true);
            ctx.R6 = ctx.R6 + 1u;
            ctx.N = ((int)(ctx.R6 - 9) < 0);
            ctx.V = (((ctx.R6 ^ 9) & (ctx.R6 ^ (ctx.R6 - 9))) >> 31) != 0;
            // Nine steps, as in stage two.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x02052C14u, true);
                goto L_02052C14;
            }
            Scheduler.Cycles += FetchCycles(0x02052C40, 5, true);
            ctx.R0 = 42u;
            // The new state is 3 when the state was 2, and 4 otherwise.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            ctx.R1 = 3u;
            ctx.Z = ((ctx.R0 - 2u) == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02052C50u, true);
                goto L_02052C50;
            }
            Scheduler.Cycles += FetchCycles(0x02052C40, 1, true);
            ctx.R1 = 4u;
        L_02052C50: ;
            Scheduler.Cycles += FetchCycles(0x02052C40, 7, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 42;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = 42u;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            // Reads the state back, and anything but 4 retries through L_02052C62. C and V are set
            // here, but only Z is tested.
            ctx.Z = ((ctx.R0 - 4u) == 0);
            ctx.C = (ctx.R0 >= 4u);
            ctx.V = (((ctx.R0 ^ 4u) & (ctx.R0 ^ (ctx.R0 - 4u))) >> 31) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02052C62u, true);
                goto L_02052C62;
            }
            Scheduler.Cycles += FetchCycles(0x02052C40, 1, true) + FetchCycles(0x02052C60, 1, true);
            // State 4 returns R0 = 1, with N and Z clear.
            ctx.R0 = 1u;
            ctx.N = (int)(uint)(ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += JumpCycles(0x02052C74u, true);
            goto L_02052C74;
        L_02052C62: ;
            Scheduler.Cycles += FetchCycles(0x02052C60, 6, true);
            Scheduler.Cycles += ReadWordCycles(0x02052C80);
            // Same call as after the prologue, FUN_0200E480 with R0 = R4+0x1960, R1 = 0, R2 =
            // 0xC8, before the next pass.
            ctx.R0 = 0x1960u;
            ctx.R1 = 0u;
            ctx.R0 = AddS(ctx, ctx.R4, ctx.R0);
            ctx.R2 = MovS(ctx, 0xC8u);
            Scheduler.Cycles += JumpCycles(0x0200E480, true);
            ctx.R14 = 0x02052C6Fu;
            Recomp.PushActiveCall(0x02052C6E);
            FUN_0200E480(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052C6E))
                return;
        L_02052C6E: ;
            Scheduler.Cycles += FetchCycles(0x02052C60, 2, true);
            Scheduler.Cycles += JumpCycles(0x020249A8, true);
            ctx.R14 = 0x02052C73u;
            Recomp.PushActiveCall(0x02052C72);
            // FUN_020249A8 ends every retry, whether or not the buffer was cleared just before.
            FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02052C72))
                return;
        L_02052C72: ;
            Scheduler.Cycles += FetchCycles(0x02052C60, 1, true);
            // Back to the loop head, where the pass counter and the word at 0x02132508 are checked
            // again.
            Scheduler.Cycles += JumpCycles(0x02052AE4, true);
            goto L_02052AE4;
        L_02052C74: ;
            Scheduler.Cycles += 1 + FetchCycles(0x02052C60, 2, true);
            // Releases the 20-byte locals, so the saved registers sit at the new sp in the order
            // they were stored.
            ctx.R13 = ctx.R13 + 20u;
            uint __frame = ctx.R13;
            ctx.R4 = Memory.Read32(__frame + 0);
            ctx.R5 = Memory.Read32(__frame + 4);
            ctx.R6 = Memory.Read32(__frame + 8);
            ctx.R7 = Memory.Read32(__frame + 12);
            // The saved link register becomes the return target, and its bit 0 tells JumpCycles
            // whether it is a Thumb address.
            uint __ret = Memory.Read32(__frame + 16);
            Scheduler.Cycles -= SequentialSaving(__frame, 5, false);
            ctx.R13 = __frame + 20;
            Scheduler.Cycles += JumpCycles(__ret, (__ret & 1u) != 0);
            // The usual case: the return address matches the one recorded on entry, compared
            // without bit 0.
            if ((__ret & 0xFFFFFFFEu) == r14)
                goto L_02052C85;
            // A saved return address inside this method resumes at the matching label.
            switch (__ret & 0xFFFFFFFEu)
            {
                case 0x02052AE4: goto L_02052AE4;
                case 0x02052AF4: goto L_02052AF4;
                case 0x02052B04: goto L_02052B04;
                case 0x02052B0A: goto L_02052B0A;
                case 0x02052B30: goto L_02052B30;
                case 0x02052B46: goto L_02052B46;
                case 0x02052B60: goto L_02052B60;
                case 0x02052B74: goto L_02052B74;
                case 0x02052BB6: goto L_02052BB6;
                case 0x02052BD0: goto L_02052BD0;
                case 0x02052BD8: goto L_02052BD8;
                case 0x02052BE8: goto L_02052BE8;
                case 0x02052C04: goto L_02052C04;
                case 0x02052C14: goto L_02052C14;
                case 0x02052C26: goto L_02052C26;
                case 0x02052C34: goto L_02052C34;
                case 0x02052C50: goto L_02052C50;
                case 0x02052C62: goto L_02052C62;
                case 0x02052C6E: goto L_02052C6E;
                case 0x02052C74: goto L_02052C74;
            }
            var elementRange = __ret & 0xFFFFFFFEu;
            // Any other address between 0x02052ABE and 0x02052C97 has no label and raises
            // JumpError.
            if (elementRange >= 0x02052ABEu && elementRange <= 0x02052C97u)
                throw Recomp.JumpError("FUN_02052ABC", 0x02052C76, __ret);
            // Targets outside the method go to IndirectJump; TailJump then receives R14 as it was
            // before the jump, together with the entry return address.
            var savedCallStackTop = ctx.R14;
            Recomp.IndirectJump(ctx, __ret);
            Recomp.TailJump(ctx, savedCallStackTop, r14);

            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address and keeps the
            // other bits. This line is also reached after TailJump.
            L_02052C85: ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__ret & 1u) << 5), 0xFF);

            // Addition with ARM flag rules: C is the unsigned carry out and V the signed overflow.
            // Example: a = 0x7FFFFFFF and b = 1 give r = 0x80000000 with N = 1, Z = 0, C = 0, V =
            // 1.
            static uint AddS(RecompContext c, uint a, uint b)
            {
                uint r = a + b;
                c.N = (int)r < 0;
                c.Z = r == 0u;
                c.C = r < a;
                c.V = (((a ^ r) & (b ^ r)) >> 31) != 0;
                return r;
            }

            // Sets N and Z from the value and leaves C and V as they were.
            static uint MovS(RecompContext c, uint v)
            {
                c.N = (int)v < 0;
                c.Z = v == 0u;
                return v;
            }
        }
    }
}
