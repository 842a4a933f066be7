/*
 * Runs the ARM9 routine at 0x0207B914 against the shared register context and emulated memory,
 * charging fetch, load and branch cycles to the scheduler as it goes. It first clears a 297-slot
 * table of 16-byte records at 0x021A4A08. It then scans a 297-entry halfword table at 0x0219FF6C,
 * keeps the entries that pass two lookups, and sorts the kept records by their third word, largest
 * first. Next it fills a block obtained from FUN_020B4C00 with 25 or 26, and a word chosen by the
 * entry R1 picks which block layout is built. Each call site records a resume point so an unwind
 * can re-enter at the matching label, and the epilogue either returns or follows a rewritten
 * return slot.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

#nullable disable
#pragma warning disable CS0164
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs arrive in ctx: R0 times 112 picks a 112-byte record at 0x021A0BCC, which R4
        /// points to for most of the body. R1 indexes a word table (times 4) and halfword fields in
        /// that record (times 2). R2 times 5 picks a run of five sorted records. R3 selects one of
        /// three ways to fill a single halfword. Nothing is placed in R0 after the last call, so
        /// the caller sees whatever FUN_020B5788 leaves there.
        /// </summary>
        public static void FUN_0207B914(RecompContext ctx)
        {
            Recomp.NoteEntry(0X0207B914);

            // The caller's return address is captured with bit 0 cleared before anything else
            // runs. The epilogue compares the popped return slot with this value to tell a normal
            // return from a slot that was rewritten while the body ran.
            var R14_4 = ctx.R14 & ~1u;
            // When Recomp holds a pending resume, the addresses are tried in ascending order and
            // the first one taken jumps straight into the body, skipping the prologue. The method
            // then works with whatever ctx.R13 and the other registers hold at that moment. If
            // none matches, execution falls through to the normal entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0X0207B934)) goto L_0207B934;
                if (Recomp.TakePendingResume(0X0207B954)) goto L_0207B954;
                if (Recomp.TakePendingResume(0X0207B966)) goto L_0207B966;
                if (Recomp.TakePendingResume(0X0207B97C)) goto L_0207B97C;
                if (Recomp.TakePendingResume(0X0207B988)) goto L_0207B988;
                if (Recomp.TakePendingResume(0X0207B98E)) goto L_0207B98E;
                if (Recomp.TakePendingResume(0X0207B996)) goto L_0207B996;
                if (Recomp.TakePendingResume(0X0207B9A4)) goto L_0207B9A4;
                if (Recomp.TakePendingResume(0X0207B9A8)) goto L_0207B9A8;
                if (Recomp.TakePendingResume(0X0207B9CA)) goto L_0207B9CA;
                if (Recomp.TakePendingResume(0X0207B9DA)) goto L_0207B9DA;
                if (Recomp.TakePendingResume(0X0207B9E6)) goto L_0207B9E6;
                if (Recomp.TakePendingResume(0X0207B9F0)) goto L_0207B9F0;
                if (Recomp.TakePendingResume(0X0207BA1C)) goto L_0207BA1C;
                if (Recomp.TakePendingResume(0X0207BA1E)) goto L_0207BA1E;
                if (Recomp.TakePendingResume(0X0207BA24)) goto L_0207BA24;
                if (Recomp.TakePendingResume(0X0207BA3A)) goto L_0207BA3A;
                if (Recomp.TakePendingResume(0X0207BA52)) goto L_0207BA52;
                if (Recomp.TakePendingResume(0X0207BA6E)) goto L_0207BA6E;
                if (Recomp.TakePendingResume(0X0207BA74)) goto L_0207BA74;
                if (Recomp.TakePendingResume(0X0207BA7C)) goto L_0207BA7C;
                if (Recomp.TakePendingResume(0X0207BAA4)) goto L_0207BAA4;
                if (Recomp.TakePendingResume(0X0207BAA8)) goto L_0207BAA8;
                if (Recomp.TakePendingResume(0X0207BAAC)) goto L_0207BAAC;
                if (Recomp.TakePendingResume(0X0207BAB8)) goto L_0207BAB8;
                if (Recomp.TakePendingResume(0X0207BABE)) goto L_0207BABE;
                if (Recomp.TakePendingResume(0X0207BAC6)) goto L_0207BAC6;
                if (Recomp.TakePendingResume(0X0207BAD0)) goto L_0207BAD0;
                if (Recomp.TakePendingResume(0X0207BAD4)) goto L_0207BAD4;
                if (Recomp.TakePendingResume(0X0207BB0E)) goto L_0207BB0E;
                if (Recomp.TakePendingResume(0X0207BB14)) goto L_0207BB14;
                if (Recomp.TakePendingResume(0X0207BB38)) goto L_0207BB38;
                if (Recomp.TakePendingResume(0X0207BB62)) goto L_0207BB62;
                if (Recomp.TakePendingResume(0X0207BB6E)) goto L_0207BB6E;
                if (Recomp.TakePendingResume(0X0207BB72)) goto L_0207BB72;
                if (Recomp.TakePendingResume(0X0207BB76)) goto L_0207BB76;
                if (Recomp.TakePendingResume(0X0207BB84)) goto L_0207BB84;
                if (Recomp.TakePendingResume(0X0207BB90)) goto L_0207BB90;
                if (Recomp.TakePendingResume(0X0207BB98)) goto L_0207BB98;
                if (Recomp.TakePendingResume(0X0207BBAA)) goto L_0207BBAA;
                if (Recomp.TakePendingResume(0X0207BBB0)) goto L_0207BBB0;
                if (Recomp.TakePendingResume(0X0207BBC4)) goto L_0207BBC4;
                if (Recomp.TakePendingResume(0X0207BBD2)) goto L_0207BBD2;
                if (Recomp.TakePendingResume(0X0207BBD4)) goto L_0207BBD4;
                if (Recomp.TakePendingResume(0X0207BBE6)) goto L_0207BBE6;
                if (Recomp.TakePendingResume(0X0207BBEC)) goto L_0207BBEC;
                if (Recomp.TakePendingResume(0X0207BC0E)) goto L_0207BC0E;
                if (Recomp.TakePendingResume(0X0207BC48)) goto L_0207BC48;
                if (Recomp.TakePendingResume(0X0207BC4A)) goto L_0207BC4A;
                if (Recomp.TakePendingResume(0X0207BC72)) goto L_0207BC72;
                if (Recomp.TakePendingResume(0X0207BC80)) goto L_0207BC80;
                if (Recomp.TakePendingResume(0X0207BC82)) goto L_0207BC82;
                if (Recomp.TakePendingResume(0X0207BCB0)) goto L_0207BCB0;
                if (Recomp.TakePendingResume(0X0207BCC2)) goto L_0207BCC2;
                if (Recomp.TakePendingResume(0X0207BCC4)) goto L_0207BCC4;
                if (Recomp.TakePendingResume(0X0207BCC8)) goto L_0207BCC8;
                if (Recomp.TakePendingResume(0X0207BCD6)) goto L_0207BCD6;
                if (Recomp.TakePendingResume(0X0207BCDA)) goto L_0207BCDA;
            }

            // Each block first adds its instruction-fetch cost, then reports itself through
            // NoteBlock. Once Cycles reaches Scheduler.NextEvent, pending events run before the
            // block's work. The same pattern opens every loop head, so even the 297-iteration
            // loops give events a chance to run.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B900, 6, true) + CPUTiming.FetchCycles(0X0207B920, 10, true);
            Recomp.NoteBlock(ctx, 0X0207B914);
            if (NTRModern.ARM9.Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0X0207B914);
            // These stores push R3 through R7 and R14 as six words below the entry SP, the lowest
            // register at the lowest address. The pop at L_0207BCDA reads them back in the same
            // order, and the R14 slot at tmp+20 is the return address it later checks.
            var R13 = ctx.R13;
            var tmp = R13 - 24;
            Memory.Write32(tmp, ctx.R3);
            Memory.Write32(tmp + 4, ctx.R4);
            Memory.Write32(tmp + 8, ctx.R5);
            Memory.Write32(tmp + 12, ctx.R6);
            Memory.Write32(tmp + 16, ctx.R7);
            Memory.Write32(tmp + 20, ctx.R14);
            // Six back-to-back word stores starting at tmp cost less than six separate ones, so
            // the amount CPUTiming.SequentialSaving reports is taken back off the cycle count.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 6, true);
            ctx.R13 = R13 - 24;
            // This opens a 232-byte frame. Offsets 0, 4 and 8 keep entry R1, R2 and R3, and 16
            // keeps R0*112. Offsets 12 and 20 keep R2*5 for the two layouts, 24 keeps R1*4, 28
            // keeps the current scan offset, and 32 keeps a table word. Offsets 36 and 40 are swap
            // scratch. Offsets 44 through 104 and 120 onward are buffers handed to callees.
            ctx.R13 = ctx.R13 - 232;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = 112;
            // With R1 set to 112, this forms the byte offset of the entry R0's record. For
            // example, R0 = 3 gives 336, and R4 below becomes 0x021A0BCC + 0x150 = 0x021A0D1C.
            uint R0_46 = ctx.R0 * ctx.R1;
            ctx.R1 = R0_46;
            Memory.Write32(ctx.R13 + 16, ctx.R1);
            Memory.Write32(ctx.R13 + 8, ctx.R3);
            ctx.R3 = 0;
            // Each ReadWordCycles call charges one word read at the address where the constant on
            // the following line is kept. The same address, such as 0x0207BC20 before 0x021A4A08,
            // is charged again at every later use of that constant.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC1C);
            ctx.R1 = 0X021A0BCC;
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC20);
            ctx.R6 = 0X021A4A08;
            ctx.R4 = ctx.R1 + ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC24);
            // R7 = 297 bounds the clearing loop, R5 = 0 starts the count of kept records, and R0 =
            // 0 - 1 = 0xFFFFFFFF is the fill value for each record's third word.
            ctx.R7 = 297;
            Memory.Write32(ctx.R13 + 4, ctx.R2);
            ctx.R5 = ctx.R3;
            ctx.R0 = ctx.R3 - 1;

            // The clearing loop writes 0, 0 and 0xFFFFFFFF to the first three words of slot R3 at
            // 0x021A4A08 + R3*16 and leaves the fourth word alone. For example, R3 = 2 writes at
            // 0x021A4A28. It covers slots 0 through 296.
            L_0207B934:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B920, 6, true) + CPUTiming.FetchCycles(0X0207B940, 2, true);
            Recomp.NoteBlock(ctx, 0X0207B934);
            if (NTRModern.ARM9.Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0X0207B934);
            ctx.R1 = ctx.R3 << 4;
            ctx.R2 = ctx.R6 + ctx.R1;
            Memory.Write32(ctx.R6 + ctx.R1, ctx.R5);
            Memory.Write32(ctx.R2 + 4, ctx.R5);
            ctx.R3 = ctx.R3 + 1;
            Memory.Write32(ctx.R2 + 8, ctx.R0);
            uint R3_139 = ctx.R3;
            uint R7_51 = ctx.R7;
            // N xor V after this subtraction is the signed less-than condition, so the loop
            // repeats while R3 < 297 as a signed value. The same N^V test is the signed loop and
            // compare test throughout the method.
            uint val_310 = R3_139 - R7_51;
            ctx.N = (int)val_310 < 0;
            ctx.V = (int)(((R3_139 ^ R7_51) & (R3_139 ^ val_310))) < 0;
            if (((ctx.N ? 1 : 0) ^ (ctx.V ? 1 : 0)) != 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207B934, true);
                goto L_0207B934;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B940, 8, true);
            // Entry R1 times 4 is kept at SP+24, and the word it selects from 0x020EFCC4 is kept
            // at SP+32 for the filter below. For example, R1 = 5 reads 0x020EFCD8. The same offset
            // is reused after sorting to reread that word.
            ctx.R0 = Loads.Word(ctx.R13);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC28);
            ctx.R1 = 0X020EFCC4;
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            // A zero goes into the word at SP+116, inside the area later given to callees. R6 then
            // starts the scan at index 0, while R5 stays at 0 as the count of kept records.
            Memory.Write32(ctx.R13 + 116, ctx.R5);
            ctx.R6 = ctx.R5;
            Memory.Write32(ctx.R13 + 32, ctx.R0);

            // The scan loop visits 297 halfwords spaced 4 bytes apart at 0x0219FF6C. Each offset
            // R6*4 goes to SP+28, so a kept entry can reread its halfword after R1 and R3 are
            // reused. A zero halfword skips the entry without any calls.
            L_0207B954:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B940, 6, true);
            Recomp.NoteBlock(ctx, 0X0207B954);
            if (NTRModern.ARM9.Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0X0207B954);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC2C);
            ctx.R1 = 0X0219FF6C;
            ctx.R0 = ctx.R6 << 2;
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R0);
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            uint R1_69 = ctx.R1;
            uint val_312 = 0;
            uint R0_48 = R1_69 - val_312;
            ctx.N = (int)R0_48 < 0;
            ctx.Z = R0_48 == 0;
            ctx.C = R1_69 >= val_312;
            ctx.V = (int)(((R1_69 ^ val_312) & (R1_69 ^ R0_48))) < 0;
            if (ctx.Z == true)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207B9CA, true);
                goto L_0207B9CA;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B960, 3, true);
            // FUN_0203C8C0 receives the SP+104 buffer in R0 and the nonzero halfword still in R1.
            // Its byte at SP+106 is then compared with the word saved at SP+32, and any difference
            // skips the entry.
            ctx.R0 = ctx.R13 + 104;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0203C8C0, true);
            ctx.R14 = 0X0207B967;
            Recomp.PushActiveCall(0X0207B966);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207B966))
                return;

            L_0207B966:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B960, 5, true);
            ctx.R0 = ctx.R13 + 104;
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 0x2);
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            uint val_313 = ctx.R0 - ctx.R1;
            ctx.Z = val_313 == 0;
            if (ctx.Z == false)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207B9CA, true);
                goto L_0207B9CA;
            }

            // A byte value of exactly 1 takes the FUN_02075D84 pair of calls. Any other value goes
            // to L_0207B98E and the FUN_02075DE4 pair. R1 is set to SP+104 before the branch
            // because both paths pass that buffer as the second argument.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B960, 3, true);
            uint R1_73 = ctx.R1;
            uint val_314 = 1;
            uint R0_54 = R1_73 - val_314;
            ctx.N = (int)R0_54 < 0;
            ctx.Z = R0_54 == 0;
            ctx.C = R1_73 >= val_314;
            ctx.V = (int)(((R1_73 ^ val_314) & (R1_73 ^ R0_54))) < 0;
            ctx.R1 = ctx.R13 + 104;
            if (ctx.Z == false)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207B98E, true);
                goto L_0207B98E;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B960, 3, true);
            // The first FUN_02075D84 call fills SP+60 from the SP+104 buffer. The halfword it
            // leaves at SP+60 becomes R7, the mask tested at L_0207B9A8.
            ctx.R0 = ctx.R13 + 60;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X02075D84, true);
            ctx.R14 = 0X0207B97D;
            Recomp.PushActiveCall(0X0207B97C);
            Funcs.FUN_02075D84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207B97C))
                return;

            L_0207B97C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B960, 2, true) + CPUTiming.FetchCycles(0X0207B980, 4, true);
            // R7 takes the mask halfword, and the second FUN_02075D84 call fills SP+52. After it,
            // the halfword at SP+54 becomes R1, the value stored as the kept record's third word
            // and used as the sort key.
            ctx.R0 = ctx.R13 + 60;
            ctx.R7 = Loads.Halfword(ctx.R0);
            ctx.R0 = ctx.R13 + 52;
            ctx.R1 = ctx.R13 + 104;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X02075D84, true);
            ctx.R14 = 0X0207B989;
            Recomp.PushActiveCall(0X0207B988);
            Funcs.FUN_02075D84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207B988))
                return;

            L_0207B988:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B980, 3, true);
            ctx.R0 = ctx.R13 + 52;
            ctx.R1 = Loads.Halfword(ctx.R0 + 0x2);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207B9A8, true);
            goto L_0207B9A8;

            L_0207B98E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B980, 4, true);
            // In the other branch, R0 points at SP+90 for FUN_02075DE4, which takes SP+104 as its
            // second argument. The halfword then read from SP+90 plays the same mask role as SP+60
            // in the first branch.
            ctx.R0 = ctx.R13 + 88;
            uint R0_55 = ctx.R0;
            uint R1_74 = 0x2;
            uint val_316 = R0_55 + R1_74;
            ctx.N = (int)val_316 < 0;
            ctx.Z = val_316 == 0;
            ctx.C = val_316 < R0_55;
            ctx.V = (int)(((R0_55 ^ val_316) & (R1_74 ^ val_316))) < 0;
            ctx.R0 = val_316;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X02075DE4, true);
            ctx.R14 = 0X0207B997;
            Recomp.PushActiveCall(0X0207B996);
            Funcs.FUN_02075DE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207B996))
                return;

            L_0207B996:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B980, 5, true) + CPUTiming.FetchCycles(0X0207B9A0, 2, true);
            // R7 takes the halfword at SP+90, and FUN_02075DE4 runs again into SP+76. The byte at
            // SP+79 becomes R1, the sort key for this branch.
            ctx.R0 = ctx.R13 + 88;
            uint R0_57 = ctx.R0;
            uint R1_75 = 0x2;
            uint val_317 = R0_57 + R1_75;
            ctx.N = (int)val_317 < 0;
            ctx.Z = val_317 == 0;
            ctx.C = val_317 < R0_57;
            ctx.V = (int)(((R0_57 ^ val_317) & (R1_75 ^ val_317))) < 0;
            ctx.R0 = val_317;
            ctx.R7 = Loads.Halfword(ctx.R0);
            ctx.R0 = ctx.R13 + 76;
            ctx.R1 = ctx.R13 + 104;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X02075DE4, true);
            ctx.R14 = 0X0207B9A5;
            Recomp.PushActiveCall(0X0207B9A4);
            Funcs.FUN_02075DE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207B9A4))
                return;

            L_0207B9A4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B9A0, 2, true);
            ctx.R0 = ctx.R13 + 76;
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 0x3);

            L_0207B9A8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B9A0, 6, true);
            // The byte at R4+12 indexes a halfword table at 0x02106094 with a 2-byte stride, and
            // the entry is kept only if that halfword ANDed with R7 is nonzero. For example, a
            // table halfword of 0x0006 and R7 = 0x0004 give 0x0004, so the entry is kept, while R7
            // = 0x0001 gives 0, so it is skipped.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 12);
            ctx.R2 = ctx.R0 << 1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC30);
            ctx.R0 = 0X02106094;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R2);
            uint val_318 = ctx.R0 & ctx.R7;
            ctx.Z = val_318 == 0;
            if (ctx.Z == true)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207B9CA, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B9A0, 6, true) + CPUTiming.FetchCycles(0X0207B9C0, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC2C);
                // A kept entry is appended at slot R5. Word 0 is the scanned halfword, reread
                // through SP+28 because R3 was reused; word 1 is the scan index R6; word 2 is the
                // key in R1. At most one slot is added per scan step, so R5 never exceeds R6 + 1
                // and stays within the 297 cleared slots.
                ctx.R3 = 0X0219FF6C;
                ctx.R2 = Loads.Word(ctx.R13 + 28);
                ctx.R7 = ctx.R5 << 4;
                ctx.R3 = Loads.Halfword(ctx.R3 + ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC20);
                ctx.R0 = 0X021A4A08;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC20);
                ctx.R2 = 0X021A4A08;
                ctx.R0 = ctx.R0 + ctx.R7;
                Memory.Write32(ctx.R2 + ctx.R7, ctx.R3);
                Memory.Write32(ctx.R0 + 4, ctx.R6);
                Memory.Write32(ctx.R0 + 8, ctx.R1);
                ctx.R5 = ctx.R5 + 1;
            }

            L_0207B9CA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B9C0, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC24);
            ctx.R0 = 297;
            // The scan moves to the next index and repeats while R6 < 297 as a signed value. When
            // it ends, R5 holds the number of kept records, from 0 to 297.
            ctx.R6 = ctx.R6 + 1;
            uint R6_60 = ctx.R6;
            uint R0_65 = ctx.R0;
            uint val_323 = R6_60 - R0_65;
            ctx.N = (int)val_323 < 0;
            ctx.V = (int)(((R6_60 ^ R0_65) & (R6_60 ^ val_323))) < 0;
            if (((ctx.N ? 1 : 0) ^ (ctx.V ? 1 : 0)) != 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207B954, true);
                goto L_0207B954;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B9C0, 4, true);
            // FUN_020185E8 is called with R0 = R5 - 1 and R1 = 5, and the flags are set as the ARM
            // sequence leaves them. With no kept records, R0 is 0xFFFFFFFF. The result is stored
            // as the word at 0x021A47F0 + 112, and both output layouts later store that word plus
            // 1.
            uint R5_46 = ctx.R5;
            uint R0_67 = 1;
            uint val_324 = R5_46 - R0_67;
            ctx.C = R5_46 >= R0_67;
            ctx.V = (int)(((R5_46 ^ R0_67) & (R5_46 ^ val_324))) < 0;
            ctx.R0 = val_324;
            uint val_325 = 5;
            ctx.N = (int)val_325 < 0;
            ctx.Z = val_325 == 0;
            ctx.R1 = val_325;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X020185E8, false);
            ctx.R14 = 0X0207B9DB;
            Recomp.PushActiveCall(0X0207B9DA);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207B9DA))
                return;

            L_0207B9DA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B9C0, 3, true) + CPUTiming.FetchCycles(0X0207B9E0, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC34);
            ctx.R1 = 0X021A47F0;
            // R12 = R5 - 1 is the outer bound of the sort and R6 is its outer index. R12 is not
            // written inside the sort loops, so it holds even though R5 - 1 is no longer in R0.
            ctx.R6 = 0;
            Memory.Write32(ctx.R1 + 112, ctx.R0);
            ctx.R0 = ctx.R5 - 1;
            ctx.R12 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BA24, true);
            goto L_0207BA24;

            // Each outer step fixes slot R6. R2 points at that slot, and the inner index R1 starts
            // one slot past it.
            L_0207B9E6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B9E0, 5, true);
            Recomp.NoteBlock(ctx, 0X0207B9E6);
            if (NTRModern.ARM9.Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0X0207B9E6);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC20);
            ctx.R0 = 0X021A4A08;
            ctx.R2 = ctx.R6 << 4;
            ctx.R1 = ctx.R6 + 1;
            ctx.R2 = ctx.R0 + ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BA1E, true);
            goto L_0207BA1E;

            // The inner step compares the third words of slot R6 and slot R1 as signed values.
            // When slot R6's key is smaller, the first three words of the two slots trade places,
            // with SP+36 and SP+40 holding two of them; the fourth word never moves. For example,
            // keys [3, 9, 5] become [9, 3, 5], then stay [9, 3, 5] against 5, and then the R6 = 1
            // pass swaps 3 and 5 to give [9, 5, 3].
            L_0207B9F0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B9E0, 7, true);
            Recomp.NoteBlock(ctx, 0X0207B9F0);
            if (NTRModern.ARM9.Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0X0207B9F0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC20);
            ctx.R0 = 0X021A4A08;
            ctx.R3 = ctx.R1 << 4;
            ctx.R0 = ctx.R0 + ctx.R3;
            ctx.R7 = Loads.Word(ctx.R2 + 8);
            ctx.R3 = Loads.Word(ctx.R0 + 8);
            uint R7_73 = ctx.R7;
            uint R3_147 = ctx.R3;
            uint val_328 = R7_73 - R3_147;
            ctx.N = (int)val_328 < 0;
            ctx.V = (int)(((R7_73 ^ R3_147) & (R7_73 ^ val_328))) < 0;
            if (((ctx.N ? 1 : 0) ^ (ctx.V ? 1 : 0)) == 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BA1C, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207B9E0, 1, true) + CPUTiming.FetchCycles(0X0207BA00, 14, true);
                ctx.R3 = Loads.Word(ctx.R2);
                Memory.Write32(ctx.R13 + 36, ctx.R3);
                ctx.R3 = Loads.Word(ctx.R2 + 4);
                Memory.Write32(ctx.R13 + 40, ctx.R3);
                ctx.R3 = Loads.Word(ctx.R0);
                Memory.Write32(ctx.R2, ctx.R3);
                ctx.R3 = Loads.Word(ctx.R0 + 4);
                Memory.Write32(ctx.R2 + 4, ctx.R3);
                ctx.R3 = Loads.Word(ctx.R0 + 8);
                Memory.Write32(ctx.R2 + 8, ctx.R3);
                ctx.R3 = Loads.Word(ctx.R13 + 36);
                Memory.Write32(ctx.R0, ctx.R3);
                ctx.R3 = Loads.Word(ctx.R13 + 40);
                Memory.Write32(ctx.R0 + 4, ctx.R3);
                Memory.Write32(ctx.R0 + 8, ctx.R7);
            }

            // Taken when no swap is needed; either way R1 steps to the next candidate slot.
            L_0207BA1C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BA00, 1, true);
            ctx.R1 = ctx.R1 + 1;

            // The inner loop runs while R1 < R5, so only kept slots are compared. Slots from R5
            // upward keep the values written by the clearing loop.
            L_0207BA1E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BA00, 1, true) + CPUTiming.FetchCycles(0X0207BA20, 1, true);
            uint R1_79 = ctx.R1;
            uint R5_50 = ctx.R5;
            uint val_330 = R1_79 - R5_50;
            ctx.N = (int)val_330 < 0;
            ctx.V = (int)(((R1_79 ^ R5_50) & (R1_79 ^ val_330))) < 0;
            if (((ctx.N ? 1 : 0) ^ (ctx.V ? 1 : 0)) != 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207B9F0, true);
                goto L_0207B9F0;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BA20, 1, true);
            ctx.R6 = ctx.R6 + 1;

            // The outer loop runs while R6 < R5 - 1 as signed values. With R5 = 0 the bound is -1
            // and with R5 = 1 it is 0, so in both cases the sort does no work.
            L_0207BA24:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BA20, 3, true);
            ctx.R0 = ctx.R12;
            uint R6_80 = ctx.R6;
            uint R0_95 = ctx.R0;
            uint val_332 = R6_80 - R0_95;
            ctx.N = (int)val_332 < 0;
            ctx.V = (int)(((R6_80 ^ R0_95) & (R6_80 ^ val_332))) < 0;
            if (((ctx.N ? 1 : 0) ^ (ctx.V ? 1 : 0)) != 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207B9E6, true);
                goto L_0207B9E6;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BA20, 5, true);
            // The word from 0x020EFCC4 + R1*4, the same one saved at SP+32, is read again. A value
            // of 1 builds the block that FUN_020B4C00 returns for 25; any other value goes to
            // L_0207BB0E and the 26 layout.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC28);
            ctx.R1 = 0X020EFCC4;
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            uint R0_96 = ctx.R0;
            uint val_333 = 1;
            uint R0_97 = R0_96 - val_333;
            ctx.Z = R0_97 == 0;
            ctx.C = R0_96 >= val_333;
            ctx.V = (int)(((R0_96 ^ val_333) & (R0_96 ^ R0_97))) < 0;
            if (ctx.Z == false)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BB0E, true);
                goto L_0207BB0E;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BA20, 3, true);
            // FUN_020B4C00 is called with 25, and its R0 result becomes R5, the base of the
            // halfword fields written through offset 28 on this path.
            uint R0_98 = 25;
            ctx.N = (int)R0_98 < 0;
            ctx.Z = R0_98 == 0;
            ctx.R0 = R0_98;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X020B4C00, true);
            ctx.R14 = 0X0207BA3B;
            Recomp.PushActiveCall(0X0207BA3A);
            Funcs.FUN_020B4C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207BA3A))
                return;

            L_0207BA3A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BA20, 3, true) + CPUTiming.FetchCycles(0X0207BA40, 9, true);
            // Offset 0 gets the halfword at R4 + 42 + R1*2. R7 = R4+42 and R6 = R1*2 are kept so
            // the same field can be reread. SP+20 saves R2*5, the first slot of the five-record
            // run.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R7 = ctx.R4;
            ctx.R6 = ctx.R0 << 1;
            ctx.R7 = ctx.R7 + 42;
            ctx.R0 = Loads.Halfword(ctx.R7 + ctx.R6);
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = ctx.R0 << 2;
            ctx.R2 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 20, ctx.R2);
            ctx.R1 = 0;

            // Five passes copy word 0 of slots R2*5 through R2*5+4 into halfwords at R5+2 through
            // R5+10, each cut to 16 bits. For example, R2 = 2 reads slots 10 to 14. If only 11
            // records were kept, slots 11 to 14 give the 0 they were cleared to.
            L_0207BA52:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BA40, 7, true) + CPUTiming.FetchCycles(0X0207BA60, 3, true);
            Recomp.NoteBlock(ctx, 0X0207BA52);
            if (NTRModern.ARM9.Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0X0207BA52);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC20);
            ctx.R0 = 0X021A4A08;
            ctx.R3 = ctx.R2 << 4;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R3);
            ctx.R3 = ctx.R1 << 1;
            ctx.R3 = ctx.R5 + ctx.R3;
            ctx.R1 = ctx.R1 + 1;
            ctx.R2 = ctx.R2 + 1;
            Memory.Write16(ctx.R3 + 2, (ushort)ctx.R0);
            uint R1_88 = ctx.R1;
            uint R5_55 = 5;
            uint val_337 = R1_88 - R5_55;
            ctx.N = (int)val_337 < 0;
            ctx.V = (int)(((R1_88 ^ R5_55) & (R1_88 ^ val_337))) < 0;
            if (((ctx.N ? 1 : 0) ^ (ctx.V ? 1 : 0)) != 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BA52, true);
                goto L_0207BA52;
            }

            // The halfword at R4 + 42 + R1*2 is read again, and 0x21E replaces it when it is zero.
            // The value goes in R1 to FUN_0203C8C0 with the SP+104 buffer.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BA60, 3, true);
            ctx.R1 = Loads.Halfword(ctx.R7 + ctx.R6);
            uint R1_89 = ctx.R1;
            uint R0_103 = 0;
            uint val_340 = R1_89 - R0_103;
            ctx.N = (int)val_340 < 0;
            ctx.Z = val_340 == 0;
            ctx.C = R1_89 >= R0_103;
            ctx.V = (int)(((R1_89 ^ R0_103) & (R1_89 ^ val_340))) < 0;
            if (ctx.Z == false)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BA6E, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BA60, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC38);
                ctx.R1 = 0x21E;
            }

            L_0207BA6E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BA60, 3, true);
            ctx.R0 = ctx.R13 + 104;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0203C8C0, true);
            ctx.R14 = 0X0207BA75;
            Recomp.PushActiveCall(0X0207BA74);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207BA74))
                return;

            L_0207BA74:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BA60, 4, true);
            // FUN_02075D84 fills SP+68 from SP+104. The bytes it leaves at SP+72 and SP+73, read
            // below as SP+44+0x1C and +0x1D, feed offsets 14 and 22.
            ctx.R0 = ctx.R13 + 68;
            ctx.R1 = ctx.R13 + 104;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X02075D84, true);
            ctx.R14 = 0X0207BA7D;
            Recomp.PushActiveCall(0X0207BA7C);
            Funcs.FUN_02075D84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207BA7C))
                return;

            L_0207BA7C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BA60, 2, true) + CPUTiming.FetchCycles(0X0207BA80, 14, true);
            // The byte at SP+72 times 12 indexes a byte table at 0x020EB645, and the byte found
            // goes to offset 14. For example, a byte of 3 reads 0x020EB669. Offset 18 takes the
            // halfword at R4 + 84 + R1*2, and offset 22 takes the byte at SP+73.
            ctx.R0 = ctx.R13 + 44;
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 0x1C);
            ctx.R2 = 12;
            uint val_345 = ctx.R1 * ctx.R2;
            ctx.R2 = val_345;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC3C);
            ctx.R1 = 0X020EB645;
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R2);
            Memory.Write16(ctx.R5 + 14, (ushort)ctx.R1);
            ctx.R1 = ctx.R4 + ctx.R6;
            ctx.R1 = ctx.R1 + 84;
            ctx.R1 = Loads.Halfword(ctx.R1);
            Memory.Write16(ctx.R5 + 18, (ushort)ctx.R1);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 0x1D);
            Memory.Write16(ctx.R5 + 22, (ushort)ctx.R0);
            // Entry R3 selects the next argument. 0 rereads the R4 + 42 + R1*2 halfword, 1 uses 0,
            // and any other value uses word 0 of slot R2*5 + R3 - 2. For example, R2 = 1 and R3 =
            // 4 read slot 7. R2 is loaded with the slot table base before the split because only
            // the last case uses it.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            uint R0_104 = ctx.R0;
            ctx.Z = R0_104 == 0;
            if (ctx.Z == true)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BAA4, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BA80, 2, true) + CPUTiming.FetchCycles(0X0207BAA0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC20);
                ctx.R2 = 0X021A4A08;
                uint val_347 = ctx.R0 - 1;
                ctx.Z = val_347 == 0;
                if (ctx.Z == true)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BAA8, true);
                    goto L_0207BAA8;
                }

                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BAA0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BAAC, true);
                goto L_0207BAAC;
            }

            L_0207BAA4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BAA0, 2, true);
            ctx.R1 = Loads.Halfword(ctx.R7 + ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BAB8, true);
            goto L_0207BAB8;

            L_0207BAA8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BAA0, 2, true);
            ctx.R1 = 0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BAB8, true);
            goto L_0207BAB8;

            L_0207BAAC:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BAA0, 6, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R0 - 2;
            ctx.R0 = ctx.R0 << 4;
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R0);

            // All three cases meet here. A zero result, which case 1 always gives, is replaced by
            // 0x21E before the next call.
            L_0207BAB8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BAA0, 2, true);
            uint R1_90 = ctx.R1;
            ctx.Z = R1_90 == 0;
            if (ctx.Z == false)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BABE, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BAA0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC38);
                ctx.R1 = 0x21E;
            }

            L_0207BABE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BAA0, 1, true) + CPUTiming.FetchCycles(0X0207BAC0, 3, true);
            // R7 is set to SP+104, and the add also sets the flags. FUN_0203C8C0 receives that
            // buffer and the chosen value, and FUN_02075D84 then fills SP+44 from it.
            ctx.R7 = ctx.R13 + 104;
            uint R7_80 = ctx.R7;
            uint val_348 = 0;
            uint val_349 = R7_80 + val_348;
            ctx.N = (int)val_349 < 0;
            ctx.Z = val_349 == 0;
            ctx.C = val_349 < R7_80;
            ctx.V = (int)(((R7_80 ^ val_349) & (val_348 ^ val_349))) < 0;
            ctx.R0 = val_349;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0203C8C0, true);
            ctx.R14 = 0X0207BAC7;
            Recomp.PushActiveCall(0X0207BAC6);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207BAC6))
                return;

            L_0207BAC6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BAC0, 5, true);
            ctx.R6 = ctx.R13 + 44;
            ctx.R0 = ctx.R6;
            uint R7_81 = ctx.R7;
            uint val_350 = 0;
            uint val_351 = R7_81 + val_350;
            ctx.N = (int)val_351 < 0;
            ctx.Z = val_351 == 0;
            ctx.C = val_351 < R7_81;
            ctx.V = (int)(((R7_81 ^ val_351) & (val_350 ^ val_351))) < 0;
            ctx.R1 = val_351;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X02075D84, true);
            ctx.R14 = 0X0207BAD1;
            Recomp.PushActiveCall(0X0207BAD0);
            Funcs.FUN_02075D84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207BAD0))
                return;

            L_0207BAD0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BAC0, 2, true);
            // Four halfwords, 8 bytes, are copied from SP+44 over SP+68 while R1 counts down from
            // 4 to 0. Because SP+68 through SP+75 includes SP+72 and SP+73, the bytes read next
            // through SP+44+0x1C and +0x1D are the ones the second call left at SP+48 and SP+49.
            ctx.R2 = ctx.R13 + 68;
            ctx.R1 = 4;

            L_0207BAD4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BAC0, 6, true);
            Recomp.NoteBlock(ctx, 0X0207BAD4);
            if (NTRModern.ARM9.Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0X0207BAD4);
            ctx.R0 = Loads.Halfword(ctx.R6);
            ctx.R6 = ctx.R6 + 2;
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R2 = ctx.R2 + 2;
            uint val_352 = ctx.R1 - 1;
            ctx.Z = val_352 == 0;
            ctx.R1 = val_352;
            if (ctx.Z == false)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BAD4, true);
                goto L_0207BAD4;
            }

            // R4 moves to the record's offset 90, which nothing after this path reads as the
            // record base. Offset 16 gets a 12-stride table byte as before, and offset 20 gets the
            // halfword at record+90 plus the halfword at SP+70. Offset 24 gets the byte at SP+73,
            // and offset 26 gets entry R2 plus 1.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BAE0, 16, true) + CPUTiming.FetchCycles(0X0207BB00, 7, true);
            ctx.R1 = ctx.R13 + 44;
            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 0x1C);
            ctx.R0 = 12;
            ctx.R4 = ctx.R4 + 90;
            ctx.R3 = ctx.R2;
            uint val_353 = ctx.R0 * ctx.R3;
            ctx.R3 = val_353;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC3C);
            ctx.R0 = 0X020EB645;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R3);
            Memory.Write16(ctx.R5 + 16, (ushort)ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R4);
            ctx.R0 = Loads.Halfword(ctx.R1 + 0x1A);
            ctx.R0 = ctx.R2 + ctx.R0;
            Memory.Write16(ctx.R5 + 20, (ushort)ctx.R0);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 0x1D);
            Memory.Write16(ctx.R5 + 24, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write16(ctx.R5 + 26, (ushort)ctx.R0);
            // Offset 28 gets the word stored after FUN_020185E8 plus 1, cut to 16 bits. That sum
            // is left in R0 when control jumps to the shared final call.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC34);
            ctx.R0 = 0X021A47F0;
            ctx.R0 = Loads.Word(ctx.R0 + 112);
            uint R0_106 = ctx.R0;
            uint val_354 = 1;
            uint val_355 = R0_106 + val_354;
            ctx.N = (int)val_355 < 0;
            ctx.Z = val_355 == 0;
            ctx.C = val_355 < R0_106;
            ctx.V = (int)(((R0_106 ^ val_355) & (val_354 ^ val_355))) < 0;
            ctx.R0 = val_355;
            Memory.Write16(ctx.R5 + 28, (ushort)ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BCD6, true);
            goto L_0207BCD6;

            L_0207BB0E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BB00, 3, true);
            // FUN_020B4C00 is called with 26, and its result becomes R5. Offset 0 gets the low 16
            // bits of the word at 0x020EFCE4 + R1*4, offset 2 the constant 7, and offset 4 the
            // halfword at R4 + 42 + R1*2. SP+12 saves R2*5.
            uint R0_107 = 26;
            ctx.N = (int)R0_107 < 0;
            ctx.Z = R0_107 == 0;
            ctx.R0 = R0_107;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X020B4C00, true);
            ctx.R14 = 0X0207BB15;
            Recomp.PushActiveCall(0X0207BB14);
            Funcs.FUN_020B4C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207BB14))
                return;

            L_0207BB14:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BB00, 6, true) + CPUTiming.FetchCycles(0X0207BB20, 12, true);
            ctx.R5 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC40);
            ctx.R1 = 0X020EFCE4;
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R7 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            ctx.R7 = ctx.R7 + 42;
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            ctx.R0 = 7;
            Memory.Write16(ctx.R5 + 2, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R6 = ctx.R0 << 1;
            ctx.R0 = Loads.Halfword(ctx.R7 + ctx.R6);
            Memory.Write16(ctx.R5 + 4, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = ctx.R0 << 2;
            ctx.R2 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 12, ctx.R2);
            ctx.R1 = 0;

            // As in the other layout, word 0 of slots R2*5 through R2*5+4 is written as halfwords,
            // here at offsets 6 to 14.
            L_0207BB38:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BB20, 4, true) + CPUTiming.FetchCycles(0X0207BB40, 6, true);
            Recomp.NoteBlock(ctx, 0X0207BB38);
            if (NTRModern.ARM9.Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0X0207BB38);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC20);
            ctx.R0 = 0X021A4A08;
            ctx.R3 = ctx.R2 << 4;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R3);
            ctx.R3 = ctx.R1 << 1;
            ctx.R3 = ctx.R5 + ctx.R3;
            ctx.R1 = ctx.R1 + 1;
            ctx.R2 = ctx.R2 + 1;
            Memory.Write16(ctx.R3 + 6, (ushort)ctx.R0);
            uint R1_92 = ctx.R1;
            uint R5_58 = 5;
            uint val_356 = R1_92 - R5_58;
            ctx.N = (int)val_356 < 0;
            ctx.V = (int)(((R1_92 ^ R5_58) & (R1_92 ^ val_356))) < 0;
            if (((ctx.N ? 1 : 0) ^ (ctx.V ? 1 : 0)) != 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BB38, true);
                goto L_0207BB38;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BB40, 10, true) + CPUTiming.FetchCycles(0X0207BB60, 1, true);
            // Offset 18 gets the halfword at R4+92. R0 is rebuilt as 0x021A0BCC plus the saved
            // R0*112, the same record as R4, and it is passed with the buffer at SP+120. This call
            // is charged a flat 2 cycles instead of JumpCycles.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 92;
            ctx.R0 = Loads.Halfword(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC1C);
            ctx.R1 = 0X021A0BCC;
            ctx.R2 = 112;
            Memory.Write16(ctx.R5 + 18, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            uint R1_93 = ctx.R1;
            uint R0_108 = ctx.R0;
            uint val_357 = R1_93 + R0_108;
            ctx.N = (int)val_357 < 0;
            ctx.Z = val_357 == 0;
            ctx.C = val_357 < R1_93;
            ctx.V = (int)(((R1_93 ^ val_357) & (R0_108 ^ val_357))) < 0;
            ctx.R0 = val_357;
            ctx.R1 = ctx.R13 + 120;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0X0207BB63;
            Recomp.PushActiveCall(0X0207BB62);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207BB62))
                return;

            L_0207BB62:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BB60, 3, true);
            // This is the same three-way choice on entry R3 as the other layout, using the run
            // start saved at SP+12: 0 gives the record halfword, 1 gives 0, and other values give
            // word 0 of slot R2*5 + R3 - 2.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            uint R0_109 = ctx.R0;
            ctx.Z = R0_109 == 0;
            if (ctx.Z == true)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BB6E, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BB60, 2, true);
                uint val_358 = ctx.R0 - 1;
                ctx.Z = val_358 == 0;
                if (ctx.Z == true)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BB72, true);
                    goto L_0207BB72;
                }

                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BB60, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BB76, true);
                goto L_0207BB76;
            }

            L_0207BB6E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BB60, 2, true);
            ctx.R1 = Loads.Halfword(ctx.R7 + ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BB84, true);
            goto L_0207BB84;

            L_0207BB72:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BB60, 2, true);
            ctx.R1 = 0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BB84, true);
            goto L_0207BB84;

            L_0207BB76:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BB60, 5, true) + CPUTiming.FetchCycles(0X0207BB80, 2, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R0 - 2;
            ctx.R1 = ctx.R0 << 4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC20);
            ctx.R0 = 0X021A4A08;
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);

            // The chosen halfword goes to SP+162 + R1*2, which is offset 42 + R1*2 in the SP+120
            // buffer, the same offset its default was read from in the record. Unlike the other
            // layout, no 0x21E replacement is made. FUN_02077170 then receives that buffer.
            L_0207BB84:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BB80, 6, true);
            ctx.R0 = ctx.R13 + 160;
            uint R0_110 = ctx.R0;
            uint val_359 = 0x2;
            uint val_360 = R0_110 + val_359;
            ctx.N = (int)val_360 < 0;
            ctx.Z = val_360 == 0;
            ctx.C = val_360 < R0_110;
            ctx.V = (int)(((R0_110 ^ val_360) & (val_359 ^ val_360))) < 0;
            ctx.R0 = val_360;
            Memory.Write16(ctx.R0 + ctx.R6, (ushort)ctx.R1);
            ctx.R0 = ctx.R13 + 120;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X02077170, true);
            ctx.R14 = 0X0207BB91;
            Recomp.PushActiveCall(0X0207BB90);
            Funcs.FUN_02077170(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207BB90))
                return;

            // The buffer halfword at SP+212, offset 92, goes to block offset 20, while offset 18
            // already holds the record's own offset-92 halfword.
            L_0207BB90:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BB80, 4, true);
            ctx.R0 = ctx.R13 + 184;
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x1C);
            ctx.R2 = 0;
            Memory.Write16(ctx.R5 + 20, (ushort)ctx.R0);

            // For each of six positions R2, the signed buffer halfword at offset 100 + R2*2 is
            // subtracted from 100, and the result is held between 0 and 100. For example, -20
            // gives 120 and is capped at 100, 130 gives -30 and is raised to 0, and 40 gives 60.
            // The result goes to R5 + 22 + R2*2.
            L_0207BB98:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BB80, 4, true) + CPUTiming.FetchCycles(0X0207BBA0, 4, true);
            Recomp.NoteBlock(ctx, 0X0207BB98);
            if (NTRModern.ARM9.Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0X0207BB98);
            ctx.R0 = ctx.R2 << 1;
            ctx.R1 = ctx.R13 + 120;
            ctx.R3 = ctx.R1 + ctx.R0;
            ctx.R1 = 100;
            ctx.R6 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
            ctx.R6 = ctx.R1 - ctx.R6;
            uint R6_103 = ctx.R6;
            uint R1_104 = 100;
            uint val_361 = R6_103 - R1_104;
            ctx.N = (int)val_361 < 0;
            ctx.Z = val_361 == 0;
            ctx.V = (int)(((R6_103 ^ R1_104) & (R6_103 ^ val_361))) < 0;
            if (ctx.Z == true || ((ctx.N ? 1 : 0) ^ (ctx.V ? 1 : 0)) != 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BBAA, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BBA0, 1, true);
                ctx.R6 = ctx.R1;
            }

            L_0207BBAA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BBA0, 2, true);
            uint R6_105 = ctx.R6;
            uint R0_119 = 0;
            uint val_362 = R6_105 - R0_119;
            ctx.N = (int)val_362 < 0;
            ctx.V = (int)(((R6_105 ^ R0_119) & (R6_105 ^ val_362))) < 0;
            if (((ctx.N ? 1 : 0) ^ (ctx.V ? 1 : 0)) == 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BBB0, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BBA0, 1, true);
                ctx.R6 = 0;
            }

            // Code 0 marks a buffer offset-100 halfword equal to the record's at R4 + 100 + R2*2.
            // Otherwise the signed offset-98 halfwords decide: 1 if the buffer's is smaller, else
            // 2. The code goes to R5 + 34 + R2*2.
            L_0207BBB0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BBA0, 8, true);
            ctx.R1 = ctx.R5 + ctx.R0;
            Memory.Write16(ctx.R1 + 22, (ushort)ctx.R6);
            ctx.R6 = 100;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R7 = Loads.SignedHalfword(ctx.R3 + ctx.R6);
            ctx.R6 = Loads.SignedHalfword(ctx.R0 + ctx.R6);
            uint val_363 = ctx.R7 - ctx.R6;
            ctx.Z = val_363 == 0;
            if (ctx.Z == false)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BBC4, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BBC0, 2, true);
                ctx.R0 = 0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BBD4, true);
                goto L_0207BBD4;
            }

            L_0207BBC4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BBC0, 5, true);
            ctx.R6 = 98;
            ctx.R3 = Loads.SignedHalfword(ctx.R3 + ctx.R6);
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R6);
            uint R3_188 = ctx.R3;
            uint R0_121 = ctx.R0;
            uint val_364 = R3_188 - R0_121;
            ctx.N = (int)val_364 < 0;
            ctx.V = (int)(((R3_188 ^ R0_121) & (R3_188 ^ val_364))) < 0;
            if (((ctx.N ? 1 : 0) ^ (ctx.V ? 1 : 0)) == 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BBD2, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BBC0, 2, true);
                ctx.R0 = 1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BBD4, true);
                goto L_0207BBD4;
            }

            L_0207BBD2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BBC0, 1, true);
            ctx.R0 = 2;

            // The six codes fill offsets 34 through 44, and the loop ends after R2 = 5.
            L_0207BBD4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BBC0, 4, true);
            Memory.Write16(ctx.R1 + 34, (ushort)ctx.R0);
            ctx.R2 = ctx.R2 + 1;
            uint R2_115 = ctx.R2;
            uint R5_57 = 6;
            uint val_365 = R2_115 - R5_57;
            ctx.N = (int)val_365 < 0;
            ctx.V = (int)(((R2_115 ^ R5_57) & (R2_115 ^ val_365))) < 0;
            if (((ctx.N ? 1 : 0) ^ (ctx.V ? 1 : 0)) != 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BB98, true);
                goto L_0207BB98;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BBC0, 2, true) + CPUTiming.FetchCycles(0X0207BBE0, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BC44);
            // The word at 0x0219E200 plus 144 goes to FUN_0206BF90, and that result plus 96 goes
            // to it again. The second result in R0 is the base for all word writes at offsets 128
            // to 280 below.
            ctx.R0 = 0X0219E200;
            ctx.R0 = Loads.Word(ctx.R0);
            uint R0_122 = ctx.R0;
            uint val_366 = 144;
            uint val_367 = R0_122 + val_366;
            ctx.N = (int)val_367 < 0;
            ctx.Z = val_367 == 0;
            ctx.C = val_367 < R0_122;
            ctx.V = (int)(((R0_122 ^ val_367) & (val_366 ^ val_367))) < 0;
            ctx.R0 = val_367;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0206BF90, true);
            ctx.R14 = 0X0207BBE7;
            Recomp.PushActiveCall(0X0207BBE6);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207BBE6))
                return;

            L_0207BBE6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BBE0, 3, true);
            uint R0_123 = ctx.R0;
            uint val_368 = 96;
            uint val_369 = R0_123 + val_368;
            ctx.N = (int)val_369 < 0;
            ctx.Z = val_369 == 0;
            ctx.C = val_369 < R0_123;
            ctx.V = (int)(((R0_123 ^ val_369) & (val_368 ^ val_369))) < 0;
            ctx.R0 = val_369;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0206BF90, true);
            ctx.R14 = 0X0207BBED;
            Recomp.PushActiveCall(0X0207BBEC);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207BBEC))
                return;

            // Offset 128 gets the buffer halfword at offset 90 (SP+210), which is then compared
            // unsigned with the record halfword at R4+90. Record lower writes 0 to +132 and 1 to
            // +136; record higher writes 1 to both. When they are equal, only +136 is written,
            // with 0.
            L_0207BBEC:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BBE0, 10, true) + CPUTiming.FetchCycles(0X0207BC00, 1, true);
            ctx.R2 = ctx.R13 + 184;
            ctx.R1 = ctx.R0;
            ctx.R3 = Loads.Halfword(ctx.R2 + 0x1A);
            ctx.R1 = ctx.R1 + 128;
            Memory.Write32(ctx.R1, ctx.R3);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 90;
            ctx.R2 = Loads.Halfword(ctx.R2 + 0x1A);
            ctx.R1 = Loads.Halfword(ctx.R1);
            uint R1_117 = ctx.R1;
            uint R2_117 = ctx.R2;
            ctx.C = R1_117 >= R2_117;
            if (ctx.C == true)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BC0E, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BC00, 6, true);
                ctx.R1 = ctx.R0;
                ctx.R2 = 0;
                ctx.R1 = ctx.R1 + 132;
                Memory.Write32(ctx.R1, ctx.R2);
                ctx.R2 = 1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BC4A, true);
                goto L_0207BC4A;
            }

            L_0207BC0E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BC00, 2, true);
            uint R1_118 = ctx.R1;
            uint R2_120 = ctx.R2;
            uint val_370 = R1_118 - R2_120;
            ctx.Z = val_370 == 0;
            ctx.C = R1_118 >= R2_120;
            if (ctx.C == false || ctx.Z == true)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BC48, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BC00, 5, true);
                ctx.R1 = ctx.R0;
                ctx.R2 = 1;
                ctx.R1 = ctx.R1 + 132;
                Memory.Write32(ctx.R1, ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BC4A, true);
                goto L_0207BC4A;
            }

            L_0207BC48:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BC40, 1, true);
            ctx.R2 = 0;

            // This repeats the pattern for offset 94: +224 gets the buffer halfword from SP+214,
            // and the unsigned compare with R4+94 sets +228 and +232. Equal values write only
            // +232, with 0.
            L_0207BC4A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BC40, 11, true) + CPUTiming.FetchCycles(0X0207BC60, 3, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 136;
            Memory.Write32(ctx.R1, ctx.R2);
            ctx.R2 = ctx.R13 + 184;
            ctx.R3 = Loads.Halfword(ctx.R2 + 0x1E);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 224;
            Memory.Write32(ctx.R1, ctx.R3);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 94;
            ctx.R2 = Loads.Halfword(ctx.R2 + 0x1E);
            ctx.R1 = Loads.Halfword(ctx.R1);
            uint R1_119 = ctx.R1;
            uint R2_121 = ctx.R2;
            ctx.C = R1_119 >= R2_121;
            if (ctx.C == true)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BC72, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BC60, 6, true);
                ctx.R1 = ctx.R0;
                ctx.R2 = 0;
                ctx.R1 = ctx.R1 + 228;
                Memory.Write32(ctx.R1, ctx.R2);
                ctx.R2 = 1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BC82, true);
                goto L_0207BC82;
            }

            L_0207BC72:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BC60, 2, true);
            uint R1_120 = ctx.R1;
            uint R2_122 = ctx.R2;
            uint val_371 = R1_120 - R2_122;
            ctx.Z = val_371 == 0;
            ctx.C = R1_120 >= R2_122;
            if (ctx.C == false || ctx.Z == true)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BC80, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BC60, 5, true);
                ctx.R1 = ctx.R0;
                ctx.R2 = 1;
                ctx.R1 = ctx.R1 + 228;
                Memory.Write32(ctx.R1, ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BC82, true);
                goto L_0207BC82;
            }

            L_0207BC80:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BC80, 1, true);
            ctx.R2 = 0;

            // A byte of 15 at R4+12 skips the signed comparison below and goes straight to the
            // count fields.
            L_0207BC82:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BC80, 6, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 232;
            Memory.Write32(ctx.R1, ctx.R2);
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 12);
            uint val_372 = ctx.R1 - 15;
            ctx.Z = val_372 == 0;
            if (ctx.Z == true)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BCC8, true);
                goto L_0207BCC8;
            }

            // Offset 272 (32 + 240) gets the sign-extended buffer halfword at offset 96. The
            // record's signed halfword at R4+96 is compared with it, and R2 = 96 later forms
            // offsets 276 and 280. Record smaller writes 0 then 1; record larger writes 1 to both;
            // equal writes only +280, with 0.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BC80, 9, true) + CPUTiming.FetchCycles(0X0207BCA0, 2, true);
            ctx.R3 = ctx.R13 + 184;
            ctx.R2 = 32;
            ctx.R1 = 32;
            ctx.R6 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
            ctx.R1 = ctx.R1 + 240;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R6);
            ctx.R3 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
            ctx.R2 = 96;
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R2);
            uint R1_134 = ctx.R1;
            uint R3_240 = ctx.R3;
            uint val_373 = R1_134 - R3_240;
            ctx.N = (int)val_373 < 0;
            ctx.V = (int)(((R1_134 ^ R3_240) & (R1_134 ^ val_373))) < 0;
            if (((ctx.N ? 1 : 0) ^ (ctx.V ? 1 : 0)) == 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BCB0, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BCA0, 6, true);
                ctx.R1 = ctx.R2;
                ctx.R3 = 0;
                ctx.R1 = ctx.R1 + 180;
                Memory.Write32(ctx.R0 + ctx.R1, ctx.R3);
                ctx.R1 = 1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BCC4, true);
                goto L_0207BCC4;
            }

            L_0207BCB0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BCA0, 2, true);
            uint R1_136 = ctx.R1;
            uint R3_243 = ctx.R3;
            uint val_374 = R1_136 - R3_243;
            ctx.N = (int)val_374 < 0;
            ctx.Z = val_374 == 0;
            ctx.V = (int)(((R1_136 ^ R3_243) & (R1_136 ^ val_374))) < 0;
            if (ctx.Z == true || ((ctx.N ? 1 : 0) ^ (ctx.V ? 1 : 0)) != 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BCC2, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BCA0, 6, true) + CPUTiming.FetchCycles(0X0207BCC0, 1, true);
                ctx.R1 = ctx.R2;
                ctx.R3 = 1;
                ctx.R1 = ctx.R1 + 180;
                Memory.Write32(ctx.R0 + ctx.R1, ctx.R3);
                ctx.R2 = ctx.R2 + 184;
                Memory.Write32(ctx.R0 + ctx.R2, ctx.R3);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X0207BCC8, true);
                goto L_0207BCC8;
            }

            L_0207BCC2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BCC0, 1, true);
            ctx.R1 = 0;

            L_0207BCC4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BCC0, 2, true);
            ctx.R2 = ctx.R2 + 184;
            Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);

            // This path stores entry R2 plus 1 at block offset 46 and the saved FUN_020185E8 word
            // plus 1 at offset 48, both cut to 16 bits. R0 keeps that sum for the shared call.
            L_0207BCC8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BCC0, 7, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write16(ctx.R5 + 46, (ushort)ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0X0207BCE0);
            ctx.R0 = 0X021A47F0;
            ctx.R0 = Loads.Word(ctx.R0 + 112);
            uint R0_130 = ctx.R0;
            uint val_375 = 1;
            uint val_376 = R0_130 + val_375;
            ctx.N = (int)val_376 < 0;
            ctx.Z = val_376 == 0;
            ctx.C = val_376 < R0_130;
            ctx.V = (int)(((R0_130 ^ val_376) & (val_375 ^ val_376))) < 0;
            ctx.R0 = val_376;
            Memory.Write16(ctx.R5 + 48, (ushort)ctx.R0);

            // Both layouts meet here with R5 holding the block pointer and R0 holding the stored
            // word plus 1, then call FUN_020B5788.
            L_0207BCD6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0X0207BCC0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0X020B5788, true);
            ctx.R14 = 0X0207BCDB;
            Recomp.PushActiveCall(0X0207BCDA);
            Funcs.FUN_020B5788(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X0207BCDA))
                return;

            // The epilogue frees the 232-byte frame and pops the six words pushed at entry, R3
            // through R7 plus the return slot, then charges the sequential-load credit. This
            // leaves SP back at its entry value.
            L_0207BCDA:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0X0207BCC0, 2, true);
            ctx.R13 = ctx.R13 + 232;
            tmp = ctx.R13;
            ctx.R3 = Memory.Read32(tmp);
            ctx.R4 = Memory.Read32(tmp + 4);
            ctx.R5 = Memory.Read32(tmp + 8);
            ctx.R6 = Memory.Read32(tmp + 12);
            ctx.R7 = Memory.Read32(tmp + 16);
            uint retaddr = Memory.Read32(tmp + 20);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 6, false);
            ctx.R13 = tmp + 24;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(retaddr, (retaddr & 1) != 0);
            // A return slot that no longer matches the entry R14 means the stack was rewritten
            // while the body ran. A target inside this method re-enters at its label with the
            // restored registers.
            if ((retaddr & ~1u) != R14_4)
            {
                switch (retaddr & ~1u)
                {
                    case 0X0207B934: goto L_0207B934;
                    case 0X0207B954: goto L_0207B954;
                    case 0X0207B98E: goto L_0207B98E;
                    case 0X0207B9A8: goto L_0207B9A8;
                    case 0X0207B9CA: goto L_0207B9CA;
                    case 0X0207B9E6: goto L_0207B9E6;
                    case 0X0207B9F0: goto L_0207B9F0;
                    case 0X0207BA1C: goto L_0207BA1C;
                    case 0X0207BA1E: goto L_0207BA1E;
                    case 0X0207BA24: goto L_0207BA24;
                    case 0X0207BA52: goto L_0207BA52;
                    case 0X0207BA6E: goto L_0207BA6E;
                    case 0X0207BAA4: goto L_0207BAA4;
                    case 0X0207BAA8: goto L_0207BAA8;
                    case 0X0207BAAC: goto L_0207BAAC;
                    case 0X0207BAB8: goto L_0207BAB8;
                    case 0X0207BABE: goto L_0207BABE;
                    case 0X0207BAD4: goto L_0207BAD4;
                    case 0X0207BB0E: goto L_0207BB0E;
                    case 0X0207BB38: goto L_0207BB38;
                    case 0X0207BB6E: goto L_0207BB6E;
                    case 0X0207BB72: goto L_0207BB72;
                    case 0X0207BB76: goto L_0207BB76;
                    case 0X0207BB84: goto L_0207BB84;
                    case 0X0207BB98: goto L_0207BB98;
                    case 0X0207BBAA: goto L_0207BBAA;
                    case 0X0207BBB0: goto L_0207BBB0;
                    case 0X0207BBC4: goto L_0207BBC4;
                    case 0X0207BBD2: goto L_0207BBD2;
                    case 0X0207BBD4: goto L_0207BBD4;
                    case 0X0207BC0E: goto L_0207BC0E;
                    case 0X0207BC48: goto L_0207BC48;
                    case 0X0207BC4A: goto L_0207BC4A;
                    case 0X0207BC72: goto L_0207BC72;
                    case 0X0207BC80: goto L_0207BC80;
                    case 0X0207BC82: goto L_0207BC82;
                    case 0X0207BCB0: goto L_0207BCB0;
                    case 0X0207BCC2: goto L_0207BCC2;
                    case 0X0207BCC4: goto L_0207BCC4;
                    case 0X0207BCC8: goto L_0207BCC8;
                    case 0X0207BCD6: goto L_0207BCD6;
                }

                // An unsigned subtraction makes any target below 0x0207B916 wrap to a huge value,
                // so only 0x0207B916 through 0x0207BCE3 count as inside this method. For example,
                // 0x0207B900 gives 0xFFFFFFEA. Such an in-range address with no label raises a
                // JumpError.
                if ((retaddr & ~1u) - 0X0207B916 < 974)
                    throw Recomp.JumpError("FUN_0207B914", 0X0207BCDC, retaddr);

                // A target outside the method is entered through IndirectJump. TailJump then
                // receives the R14 value taken just before that jump together with the entry
                // return address.
                var retaddr_296 = ctx.R14;
                Recomp.IndirectJump(ctx, retaddr);
                Recomp.TailJump(ctx, retaddr_296, R14_4);
            }

            // CPSR bit 5, the Thumb state, is taken from bit 0 of the return address, so the caller
            // resumes in the instruction set its return address selects.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retaddr & 1) << 5), 0xFF);
        }
    }
}
