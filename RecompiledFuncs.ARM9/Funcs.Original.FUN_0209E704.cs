/*
 * Sets up the object whose address arrives in R0 on an emulated ARM core and returns that same
 * address in R0; registers live in ctx, memory in NTRModern.ARM9.Memory and time in
 * Scheduler.Cycles. It fills fixed words, flag bits and counters in the object and calls helpers
 * on its sub-regions. It stores the caller's R1 at offset 1504 as a key and the low half of R3 at
 * offset 1500. It then walks the list whose header is at 0x21AB09C and folds this object's values
 * into every member with the same key; when more than three match, it runs per-element calls and
 * FUN_02026CE8 on the surplus. Finally it appends its own node at offset 24 to that list, bumps
 * two counters and calls FUN_020247D8. Every call site has a resume label, so the body can be
 * re-entered partway through after an unwind.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable CS8981, CS0164, CS0162, CS0219, CS0169

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments follow the ARM procedure call standard: R0 is the object, R1 the key, R2 a
        /// pointer whose words at +36 and +40 are read, and R3 a value whose low half goes to
        /// +1500. The first stack-passed argument becomes R7 and picks a table entry. The third
        /// stack-passed argument is forwarded to FUN_0202B670.
        /// </summary>
        public static void FUN_0209E704(RecompContext ctx)
        {
        Recomp.NoteEntry(0x209E704);
        // Records the caller's return address with the Thumb bit cleared, so the epilogue can tell
        // whether the popped return address still matches it.
        uint lr = ctx.R14 & 0xFFFFFFFE;
        // On re-entry after an unwind, control jumps straight to whichever resume label
        // TakePendingResume accepts, tested in ascending address order, and skips the prologue
        // entirely.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x209E716)) goto L_0x209E716;
            if (Recomp.TakePendingResume(0x209E7DC)) goto L_0x209E7DC;
            if (Recomp.TakePendingResume(0x209E81C)) goto L_0x209E81C;
            if (Recomp.TakePendingResume(0x209E828)) goto L_0x209E828;
            if (Recomp.TakePendingResume(0x209E836)) goto L_0x209E836;
            if (Recomp.TakePendingResume(0x209E840)) goto L_0x209E840;
            if (Recomp.TakePendingResume(0x209E854)) goto L_0x209E854;
            if (Recomp.TakePendingResume(0x209E868)) goto L_0x209E868;
            if (Recomp.TakePendingResume(0x209E8A0)) goto L_0x209E8A0;
            if (Recomp.TakePendingResume(0x209E8C4)) goto L_0x209E8C4;
            if (Recomp.TakePendingResume(0x209E8C6)) goto L_0x209E8C6;
            if (Recomp.TakePendingResume(0x209E8D6)) goto L_0x209E8D6;
            if (Recomp.TakePendingResume(0x209E8EC)) goto L_0x209E8EC;
            if (Recomp.TakePendingResume(0x209E8F6)) goto L_0x209E8F6;
            if (Recomp.TakePendingResume(0x209E8FE)) goto L_0x209E8FE;
            if (Recomp.TakePendingResume(0x209E90A)) goto L_0x209E90A;
            if (Recomp.TakePendingResume(0x209E918)) goto L_0x209E918;
            if (Recomp.TakePendingResume(0x209E91A)) goto L_0x209E91A;
            if (Recomp.TakePendingResume(0x209E922)) goto L_0x209E922;
            if (Recomp.TakePendingResume(0x209E92C)) goto L_0x209E92C;
            if (Recomp.TakePendingResume(0x209E934)) goto L_0x209E934;
            if (Recomp.TakePendingResume(0x209E950)) goto L_0x209E950;
            if (Recomp.TakePendingResume(0x209E95E)) goto L_0x209E95E;
            if (Recomp.TakePendingResume(0x209E970)) goto L_0x209E970;
        }
        // Charges the fetch cost of the entry block before NoteBlock, so HandleEvents sees the
        // cycle count including this block when it compares against NextEvent.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E700, 9, true);
        Recomp.NoteBlock(ctx, 0x209E704);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x209E704);
        }
        // Pushes R3–R7 and the return address as six words below SP, lowest address first. The
        // epilogue pops the same six slots in the same order.
        uint sp = ctx.R13;
        uint addr = sp - 0x18;
        NTRModern.ARM9.Memory.Write32(addr, ctx.R3);
        NTRModern.ARM9.Memory.Write32(addr + 4, ctx.R4);
        NTRModern.ARM9.Memory.Write32(addr + 8, ctx.R5);
        NTRModern.ARM9.Memory.Write32(addr + 12, ctx.R6);
        NTRModern.ARM9.Memory.Write32(addr + 16, ctx.R7);
        NTRModern.ARM9.Memory.Write32(addr + 20, ctx.R14);
        // A sequential run of six stores is cheaper than six separate ones, so the saving is
        // subtracted from the cycle count.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
        ctx.R13 = sp - 0x18;
        // Reserves a 32-byte local frame. Slot sp+0 holds the outgoing stack argument, sp+4/+8/+12
        // hold the incoming R1/R2/R3, sp+16/+20/+24 hold the element cursor, stride and count, and
        // sp+28 holds the offset 1500.
        ctx.R13 -= 0x20;
        // Moves R0 into R4 with flags. Because the addend is 0 the result equals R0, so C and V
        // come out false and only N and Z depend on the address.
        uint opA0 = ctx.R0; uint opB0 = 0; uint res0 = opA0 + opB0;
        ctx.N = (int)res0 < 0; ctx.Z = res0 == 0;
        ctx.C = res0 < opA0;
        ctx.V = (int)((opA0 ^ res0) & (opB0 ^ res0)) < 0;
        ctx.R4 = res0;
        // R1–R3 are clobbered by the calls below, so they are kept in the frame and reloaded from
        // these slots later.
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R1);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R2);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R3);
        // sp+56 is the caller's SP at entry, because 24 bytes were pushed and 32 reserved. This
        // word is therefore the first stack-passed argument.
        ctx.R7 = Loads.Word(ctx.R13 + 56);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2025094, true);
        // The return address is set with bit 0 on to mark Thumb state; the resume label itself is
        // the even address.
        ctx.R14 = 0x209E717;
        Recomp.PushActiveCall(0x209E716);
        Funcs.FUN_02025094(ctx);
        Recomp.PopActiveCall();
        // If the callee is unwinding and TryResumeAt does not accept this address, the method
        // returns immediately, leaving the rest of the body for a later resume.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209E716))
            return;
        // Resume label after FUN_02025094. Straight-line code from here on accounts for its
        // instruction fetches in one lump sum.
        L_0x209E716:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E700, 5, true) + CPUTiming.FetchCycles(0x209E720, 16, true) + CPUTiming.FetchCycles(0x209E740, 16, true) + CPUTiming.FetchCycles(0x209E760, 16, true) + CPUTiming.FetchCycles(0x209E780, 16, true) + CPUTiming.FetchCycles(0x209E7A0, 16, true) + CPUTiming.FetchCycles(0x209E7C0, 14, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E980);
        ctx.R0 = 0x2108468;
        ctx.R5 = ctx.R4;
        NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E984);
        ctx.R0 = 0x2108458;
        ctx.R1 = ctx.R4;
        ctx.R1 = ctx.R1 + 24;
        ctx.R6 = 0;
        // From here R5 = R4+44, so R5-relative offsets map to R4+44+n; for example R5+92 is R4+136
        // and R5+148 is R4+192.
        ctx.R5 = ctx.R5 + 44;
        NTRModern.ARM9.Memory.Write32(ctx.R4 + 24, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R5 + 20);
        ctx.R3 = 3;
        // Clears bits 0 and 1 of the word at R4+64. For example, 0x7 becomes 0x4.
        ctx.R0 = ctx.R0 & ~ctx.R3;
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 20, ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E988);
        ctx.R0 = 0x20FC4E8;
        // Zeroes the words at R4+28, R4+32 and R4+36. The epilogue's list append later fills R4+28
        // with the header address and R4+32/R4+36 with the neighbours.
        NTRModern.ARM9.Memory.Write32(ctx.R1 + 4, ctx.R6);
        NTRModern.ARM9.Memory.Write32(ctx.R4 + 44, ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E98C);
        ctx.R0 = 0x20FADE0;
        NTRModern.ARM9.Memory.Write32(ctx.R1 + 12, ctx.R6);
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 92, ctx.R0);
        NTRModern.ARM9.Memory.Write32(ctx.R1 + 8, ctx.R6);
        // Stores R4 at R4+40, which is +16 inside the node at R4+24. The list walks read [node+16]
        // to get from a node back to its object.
        NTRModern.ARM9.Memory.Write32(ctx.R1 + 16, ctx.R4);
        ctx.R1 = ctx.R5;
        ctx.R1 = ctx.R1 + 92;
        // The halfword at R4+140 (R1+4 and R5+96 both name it) is edited several times. Each step
        // rereads it from memory, so every edit builds on the value written just before.
        ctx.R2 = Loads.Halfword(ctx.R1 + 4);
        ctx.R0 = 8;
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 4, ctx.R6);
        // Clears bit 3 (value 8) of that halfword.
        ctx.R2 = ctx.R2 & ~ctx.R0;
        NTRModern.ARM9.Memory.Write16(ctx.R1 + 4, (ushort)ctx.R2);
        ctx.R0 = Loads.Halfword(ctx.R1 + 4);
        ctx.R2 = 4;
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 12, ctx.R6);
        ctx.R0 = ctx.R0 & ~ctx.R2;
        ctx.R2 = ctx.R5;
        ctx.R2 = ctx.R2 + 96;
        ctx.R2 = Loads.Halfword(ctx.R2);
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 8, ctx.R6);
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 16, ctx.R6);
        // The shifts <<28 then >>31 isolate bit 3 as 0 or 1, and <<31 then >>29 move it to bit 2.
        // A halfword of 0x0008 gives R2 = 4, and that result is ORed in after bit 2 was cleared.
        ctx.R2 = ctx.R2 << 28;
        ctx.R2 = ctx.R2 >> 31;
        ctx.R2 = ctx.R2 << 31;
        ctx.R2 = ctx.R2 >> 29;
        ctx.R0 = ctx.R0 | ctx.R2;
        ctx.R2 = ctx.R5;
        NTRModern.ARM9.Memory.Write16(ctx.R1 + 4, (ushort)ctx.R0);
        ctx.R2 = ctx.R2 + 96;
        ctx.R2 = Loads.Halfword(ctx.R2);
        ctx.R0 = Loads.Halfword(ctx.R1 + 4);
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 108, ctx.R6);
        // Isolates bit 2 as 0 or 1 and ORs it into bit 0 after bits 0–1 are cleared with R3 = 3.
        // For example, 0x0007 becomes 0x0005.
        ctx.R2 = ctx.R2 << 29;
        ctx.R0 = ctx.R0 & ~ctx.R3;
        ctx.R2 = ctx.R2 >> 31;
        ctx.R3 = 3;
        ctx.R2 = ctx.R2 & ctx.R3;
        ctx.R0 = ctx.R0 | ctx.R2;
        NTRModern.ARM9.Memory.Write16(ctx.R1 + 4, (ushort)ctx.R0);
        ctx.R0 = 1;
        // 1 << 12 = 0x1000, stored at R4+148.
        ctx.R0 = ctx.R0 << 12;
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 104, ctx.R0);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 98;
        NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R6);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 144;
        // R3 still holds 3, and that value is written to R4+188.
        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R3);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E990);
        ctx.R0 = 0x210834C;
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 116, ctx.R6);
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 100, ctx.R6);
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 112, ctx.R6);
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 124, ctx.R6);
        ctx.R1 = Loads.Word(ctx.R0 + 8);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 132;
        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E994);
        ctx.R0 = 0x21082CC;
        ctx.R1 = Loads.Word(ctx.R0 + 24);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 136;
        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 140;
        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R6);
        ctx.R0 = ctx.R5;
        ctx.R1 = 31;
        ctx.R0 = ctx.R0 + 84;
        // Sets the four halfwords at R4+128, +130, +132 and +134 to 31, 0, 32767 (0x7FFF) and 0.
        NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 86;
        NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R6);
        ctx.R0 = ctx.R5;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E998);
        ctx.R1 = 32767;
        ctx.R0 = ctx.R0 + 88;
        NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 90;
        NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R6);
        ctx.R0 = ctx.R5;
        // Passes R4+100 to FUN_020290C0. The words at R4+100, +104 and +108 are overwritten after
        // FUN_0202B670 returns.
        uint opA1 = ctx.R0; uint opB1 = 56; uint res1 = opA1 + opB1;
        ctx.N = (int)res1 < 0; ctx.Z = res1 == 0;
        ctx.C = res1 < opA1;
        ctx.V = (int)((opA1 ^ res1) & (opB1 ^ res1)) < 0;
        ctx.R0 = res1;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20290C0, false);
        ctx.R14 = 0x209E7DD;
        Recomp.PushActiveCall(0x209E7DC);
        Funcs.FUN_020290C0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209E7DC))
            return;
        // R6 is still 0 here because the ARM calling standard has callees preserve R4–R7. The zero
        // stores below depend on that.
        L_0x209E7DC:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E7C0, 2, true) + CPUTiming.FetchCycles(0x209E7E0, 16, true) + CPUTiming.FetchCycles(0x209E800, 14, true);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 148;
        ctx.R0 = Loads.Word(ctx.R0);
        ctx.R1 = 1;
        // The word at R4+192 is stored twice: first with bit 0 cleared, then with bit 1 also set.
        // For example, 0x5 becomes 0x4 and then 0x6.
        ctx.R0 = ctx.R0 & ~ctx.R1;
        ctx.R1 = ctx.R5;
        ctx.R1 = ctx.R1 + 148;
        NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
        ctx.R1 = 2;
        ctx.R1 = ctx.R1 | ctx.R0;
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 148;
        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E99C);
        ctx.R0 = 0x20FAEAC;
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 80, ctx.R6);
        NTRModern.ARM9.Memory.Write32(ctx.R4 + 44, ctx.R0);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 152;
        NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R6);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 154;
        NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R6);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 160;
        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R6);
        ctx.R0 = ctx.R5;
        ctx.R0 = ctx.R0 + 156;
        NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R6);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9A0);
        ctx.R6 = 1444;
        uint opA2 = ctx.R5; uint opB2 = ctx.R6; uint res2 = opA2 + opB2;
        ctx.N = (int)res2 < 0; ctx.Z = res2 == 0;
        ctx.C = res2 < opA2;
        ctx.V = (int)((opA2 ^ res2) & (opB2 ^ res2)) < 0;
        ctx.R0 = res2;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20290C0, false);
        ctx.R14 = 0x209E81D;
        Recomp.PushActiveCall(0x209E81C);
        Funcs.FUN_020290C0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209E81C))
            return;
        L_0x209E81C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E800, 2, true) + CPUTiming.FetchCycles(0x209E820, 3, true);
        // The caller's R1 is stored at R4+1504. This is the key that both list walks compare
        // against.
        ctx.R6 = ctx.R6 + 60;
        ctx.R0 = Loads.Word(ctx.R13 + 4);
        // Clamps R7 with a signed compare: values above 4 become 4, while 4 or less, including
        // negatives, stay as they are. For example, 7 becomes 4, 2 stays 2, and 0xFFFFFFFF stays
        // 0xFFFFFFFF. C is left untouched because this branch test does not read it.
        uint flagsVal = ctx.R7; uint flagsMin = 4; uint flagsNeg = flagsVal - flagsMin;
        ctx.N = (int)flagsNeg < 0; ctx.Z = flagsNeg == 0;
        ctx.V = (int)((flagsVal ^ flagsMin) & (flagsVal ^ flagsNeg)) < 0;
        NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R6, ctx.R0);
        if (ctx.Z || (ctx.N != ctx.V)) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x209E828, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209E820, 1, true);
            ctx.R7 = 4;
        }
        L_0x209E828:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E820, 6, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9A4);
        ctx.R1 = 1500;
        ctx.R0 = Loads.Word(ctx.R13 + 12);
        // Stores the low 16 bits of the caller's R3 at R4+1500.
        NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R0);
        ctx.R1 = 1;
        // Sets R1 to 1 when R7 is 0 and to 0 otherwise.
        uint testR7 = ctx.R7;
        ctx.Z = testR7 == 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x209E836, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209E820, 1, true);
            ctx.R1 = 0;
        }
        L_0x209E836:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E820, 5, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9A8);
        ctx.R0 = 1508;
        // Stores 15 at R4+1508 when R7 was 0 and 14 otherwise. That value also goes to
        // FUN_0206A4E8 in R1, with R0 = 1508.
        uint opA3 = ctx.R1; uint opB3 = 14; uint res3 = opA3 + opB3;
        ctx.N = (int)res3 < 0; ctx.Z = res3 == 0;
        ctx.C = res3 < opA3;
        ctx.V = (int)((opA3 ^ res3) & (opB3 ^ res3)) < 0;
        ctx.R1 = res3;
        NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x206A4E8, true);
        ctx.R14 = 0x209E841;
        Recomp.PushActiveCall(0x209E840);
        Funcs.FUN_0206A4E8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209E840))
            return;
        L_0x209E840:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E840, 10, true);
        // The result of FUN_0206A4E8 becomes R1 for the indirect call.
        ctx.R1 = ctx.R0;
        ctx.R0 = ctx.R4;
        uint opA4 = ctx.R0; uint opB4 = 44; uint res4 = opA4 + opB4;
        ctx.V = (int)((opA4 ^ res4) & (opB4 ^ res4)) < 0;
        ctx.R0 = res4;
        // Reads the word at R4+44 and then the word 60 bytes past it; that second word is the call
        // target.
        ctx.R5 = Loads.Word(ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9AC);
        ctx.R2 = 0x2108440;
        // Indexes the words starting at 0x2108440 by R7*4. C takes bit 30 of R7, the last bit
        // pushed out by the two-place left shift. With R7 between 0 and 4, one of the five words
        // from 0x2108440 to 0x2108450 is read.
        uint scaledIndex = ctx.R7 << 2;
        ctx.C = (ctx.R7 & 0x40000000) != 0;
        ctx.R3 = scaledIndex;
        ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
        ctx.R5 = Loads.Word(ctx.R5 + 60);
        uint imm3 = 3;
        ctx.N = (int)imm3 < 0; ctx.Z = imm3 == 0;
        ctx.R3 = imm3;
        // The target is resolved at run time by LookupFunc and is called with R0 = R4+44, R1 = the
        // previous result, R2 = the table word and R3 = 3. No Push/PopActiveCall surrounds this
        // call.
        uint callTarget0 = ctx.R5;
        ctx.R14 = 0x209E855;
        Scheduler.Cycles += CPUTiming.JumpCycles(callTarget0, (callTarget0 & 1) != 0);
        ctx.R14 = 0x209E855;
        Recomp.LookupFunc(callTarget0)(ctx);
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209E854))
            return;
        L_0x209E854:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E840, 6, true) + CPUTiming.FetchCycles(0x209E860, 4, true);
        // The 2 written to sp+0 is the fifth argument seen by FUN_0202B670.
        ctx.R0 = 2;
        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
        ctx.R0 = ctx.R4;
        ctx.R5 = 0;
        // sp+64 is 8 bytes above the caller's SP at entry, i.e. the third stack-passed argument.
        ctx.R1 = Loads.Word(ctx.R13 + 64);
        ctx.R0 = ctx.R0 + 44;
        ctx.R2 = 0;
        // Produces R3 = 0 - 1 = 0xFFFFFFFF, with N set and C clear because 0 < 1.
        uint cmpA1 = ctx.R5; uint cmpB1 = 1; uint diff1 = cmpA1 - cmpB1;
        ctx.N = (int)diff1 < 0; ctx.Z = diff1 == 0;
        ctx.C = cmpA1 >= cmpB1;
        ctx.V = (int)((cmpA1 ^ cmpB1) & (cmpA1 ^ diff1)) < 0;
        ctx.R3 = diff1;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x202B670, true);
        ctx.R14 = 0x209E869;
        Recomp.PushActiveCall(0x209E868);
        Funcs.FUN_0202B670(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209E868))
            return;
        L_0x209E868:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E860, 12, true) + CPUTiming.FetchCycles(0x209E880, 16, true);
        // Halves the result with an arithmetic shift, scales it by 4096 and subtracts it from the
        // word at [R2+36]; the difference is stored at R4+100. For example, 6 gives 3 and 0x3000
        // is subtracted, while -3 gives -2.
        ctx.R2 = (uint)((int)ctx.R0 >> 1);
        ctx.R0 = Loads.Word(ctx.R13 + 8);
        ctx.R1 = Loads.Word(ctx.R0 + 36);
        ctx.R0 = ctx.R2 << 12;
        ctx.R0 = ctx.R1 - ctx.R0;
        NTRModern.ARM9.Memory.Write32(ctx.R4 + 100, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R13 + 8);
        ctx.R0 = Loads.Word(ctx.R0 + 40);
        NTRModern.ARM9.Memory.Write32(ctx.R4 + 104, ctx.R0);
        // 30 << 14 = 0x78000, stored at R4+108.
        ctx.R0 = 30;
        ctx.R0 = ctx.R0 << 14;
        NTRModern.ARM9.Memory.Write32(ctx.R4 + 108, ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9B0);
        // R2 is the first node, taken from the header at 0x21AB09C+4. A value of 0 means the list
        // is empty.
        ctx.R0 = 0x21AB09C;
        ctx.R2 = Loads.Word(ctx.R0 + 4);
        ctx.R0 = Loads.Word(ctx.R13 + 12);
        // R6 = (caller's R3 >> 2, arithmetic) truncated to 16 bits. For example, 100 gives 25 and
        // -8 gives 0xFFFE.
        ctx.R0 = (uint)((int)ctx.R0 >> 2);
        ctx.R0 = ctx.R0 << 16;
        ctx.R6 = ctx.R0 >> 16;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9A8);
        // Loads the loop's field offsets: R12 = 1500, sp+28 = 1500 (after a passing store of
        // 1508), and R7 = 1504.
        ctx.R0 = 1508;
        ctx.R0 = ctx.R0 - 8;
        ctx.R12 = ctx.R0;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9A8);
        ctx.R0 = 1508;
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 28, ctx.R0);
        ctx.R0 = ctx.R0 - 8;
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 28, ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9A8);
        ctx.R0 = 1508;
        ctx.R7 = ctx.R0 - 4;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x209E8C6, true);
        // Entering at the null test means an empty list runs no loop body. R5 counts the matches.
        goto L_0x209E8C6;
        L_0x209E8A0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E8A0, 5, true);
        Recomp.NoteBlock(ctx, 0x209E8A0);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x209E8A0);
        }
        // R1 is the object reached through node+16. Only objects whose key at +1504 equals the
        // caller's R1 are updated.
        ctx.R1 = Loads.Word(ctx.R2 + 16);
        ctx.R0 = Loads.Word(ctx.R13 + 4);
        ctx.R3 = Loads.Word(ctx.R1 + ctx.R7);
        uint diff2 = ctx.R3 - ctx.R0;
        ctx.Z = diff2 == 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x209E8C4, true);
        } else {
            // On a match, this object's word at +1508 is added into the match's +1508, R6 is added
            // to the match's halfword at +1500 (wrapping at 16 bits), and R5 is incremented. For
            // example, 14 + 15 gives 29.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209E8A0, 11, true) + CPUTiming.FetchCycles(0x209E8C0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9A8);
            ctx.R0 = 1508;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9A8);
            ctx.R3 = 1508;
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            ctx.R3 = Loads.Word(ctx.R4 + ctx.R3);
            ctx.R5 = ctx.R5 + 1;
            ctx.R3 = ctx.R0 + ctx.R3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9A8);
            ctx.R0 = 1508;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R3);
            ctx.R0 = ctx.R12;
            ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R0);
            ctx.R3 = ctx.R0 + ctx.R6;
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            NTRModern.ARM9.Memory.Write16(ctx.R1 + ctx.R0, (ushort)ctx.R3);
        }
        L_0x209E8C4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E8C0, 1, true);
        // Advances to the next node through node+12.
        ctx.R2 = Loads.Word(ctx.R2 + 12);
        L_0x209E8C6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E8C0, 2, true);
        // The loop continues while the node pointer is nonzero; the current object is not yet
        // linked, so it is never counted.
        uint listNode = ctx.R2;
        ctx.Z = listNode == 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x209E8A0, true);
            goto L_0x209E8A0;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E8C0, 2, true);
        // Three or fewer matches (signed) skip straight to the tail. Otherwise R5 becomes the
        // surplus and a second walk starts from the head; for example, 5 matches leave 2 to
        // process.
        uint cmpA3 = ctx.R5; uint cmpB3 = 3; uint diff3 = cmpA3 - cmpB3;
        ctx.N = (int)diff3 < 0; ctx.Z = diff3 == 0;
        ctx.V = (int)((cmpA3 ^ cmpB3) & (cmpA3 ^ diff3)) < 0;
        if (ctx.Z || (ctx.N != ctx.V)) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x209E922, true);
            goto L_0x209E922;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E8C0, 4, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9B0);
        ctx.R0 = 0x21AB09C;
        ctx.R5 = ctx.R5 - 3;
        ctx.R6 = Loads.Word(ctx.R0 + 4);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x209E91A, true);
        goto L_0x209E91A;
        L_0x209E8D6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E8C0, 5, true) + CPUTiming.FetchCycles(0x209E8E0, 3, true);
        Recomp.NoteBlock(ctx, 0x209E8D6);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x209E8D6);
        }
        // 94 << 4 = 1504, the key offset. The next-node pointer is read into R6 before any calls,
        // so the walk continues from it whatever those calls do to the current node.
        ctx.R7 = Loads.Word(ctx.R6 + 16);
        ctx.R0 = 94;
        ctx.R0 = ctx.R0 << 4;
        ctx.R1 = Loads.Word(ctx.R7 + ctx.R0);
        // A node whose key differs does not decrement R5, so only matching objects use up the
        // surplus.
        ctx.R0 = Loads.Word(ctx.R13 + 4);
        ctx.R6 = Loads.Word(ctx.R6 + 12);
        uint diff4 = ctx.R1 - ctx.R0;
        ctx.Z = diff4 == 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x209E91A, true);
            goto L_0x209E91A;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E8E0, 3, true);
        // FUN_02026E04 receives the object. The two words at its returned R0 are used as a stride
        // and an element count.
        uint opA5 = ctx.R7; uint opB5 = 0; uint res5 = opA5 + opB5;
        ctx.N = (int)res5 < 0; ctx.Z = res5 == 0;
        ctx.C = res5 < opA5;
        ctx.V = (int)((opA5 ^ res5) & (opB5 ^ res5)) < 0;
        ctx.R0 = res5;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04, true);
        ctx.R14 = 0x209E8ED;
        Recomp.PushActiveCall(0x209E8EC);
        Funcs.FUN_02026E04(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209E8EC))
            return;
        L_0x209E8EC:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E8E0, 5, true);
        ctx.R1 = Loads.Word(ctx.R0);
        // Starts the cursor at the object itself and saves the stride. The count goes through
        // L_0x209E90A into sp+24.
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R7);
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R1);
        ctx.R0 = Loads.Word(ctx.R0 + 4);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x209E90A, true);
        goto L_0x209E90A;
        L_0x209E8F6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E8E0, 4, true);
        Recomp.NoteBlock(ctx, 0x209E8F6);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x209E8F6);
        }
        // For each element, the word at the cursor points to a table whose first word is called
        // with R0 = cursor.
        ctx.R0 = Loads.Word(ctx.R13 + 16);
        ctx.R1 = Loads.Word(ctx.R0);
        ctx.R1 = Loads.Word(ctx.R1);
        uint callTarget1 = ctx.R1;
        ctx.R14 = 0x209E8FF;
        Scheduler.Cycles += CPUTiming.JumpCycles(callTarget1, (callTarget1 & 1) != 0);
        ctx.R14 = 0x209E8FF;
        Recomp.LookupFunc(callTarget1)(ctx);
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209E8FE))
            return;
        L_0x209E8FE:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E8E0, 1, true) + CPUTiming.FetchCycles(0x209E900, 5, true);
        // Moves the cursor forward by the stride and decrements the remaining count.
        ctx.R1 = Loads.Word(ctx.R13 + 16);
        ctx.R0 = Loads.Word(ctx.R13 + 20);
        ctx.R0 = ctx.R1 + ctx.R0;
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R13 + 24);
        ctx.R0 = ctx.R0 - 1;
        L_0x209E90A:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E900, 4, true);
        // Stores the count and tests it; zero ends the loop. A count of 3 makes calls at the
        // cursor, cursor+stride and cursor+2×stride, while a count of 0 makes none.
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 24, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R13 + 24);
        uint eb1 = ctx.R0; uint eb2 = 0; uint eb3 = eb1 - eb2;
        ctx.N = (int)eb3 < 0; ctx.Z = eb3 == 0;
        ctx.C = eb1 >= eb2;
        ctx.V = (int)((eb1 ^ eb2) & (eb1 ^ eb3)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x209E8F6, true);
            goto L_0x209E8F6;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E900, 3, true);
        // After the element calls, FUN_02026CE8 receives the object, which R7 still holds because
        // callees preserve it.
        uint opA6 = ctx.R7; uint opB6 = 0; uint res6 = opA6 + opB6;
        ctx.N = (int)res6 < 0; ctx.Z = res6 == 0;
        ctx.C = res6 < opA6;
        ctx.V = (int)((opA6 ^ res6) & (opB6 ^ res6)) < 0;
        ctx.R0 = res6;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8, true);
        ctx.R14 = 0x209E919;
        Recomp.PushActiveCall(0x209E918);
        Funcs.FUN_02026CE8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209E918))
            return;
        L_0x209E918:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E900, 1, true);
        // One surplus match has been handled.
        ctx.R5 = ctx.R5 - 1;
        L_0x209E91A:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E900, 2, true);
        // The second walk stops at the end of the list or once R5 is no longer positive (signed
        // compare).
        uint nextNode = ctx.R6;
        ctx.Z = nextNode == 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x209E922, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209E900, 1, true) + CPUTiming.FetchCycles(0x209E920, 1, true);
            uint cmpA6 = ctx.R5; uint cmpB6 = 0; uint diff6 = cmpA6 - cmpB6;
            ctx.N = (int)diff6 < 0; ctx.Z = diff6 == 0;
            ctx.V = (int)((cmpA6 ^ cmpB6) & (cmpA6 ^ diff6)) < 0;
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x209E8D6, true);
                goto L_0x209E8D6;
            }
        }
        L_0x209E922:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E920, 5, true);
        // Calls the function found 44 bytes into the table whose address is stored at R4+44,
        // passing R0 = R4+44.
        ctx.R0 = ctx.R4;
        uint opA7 = ctx.R0; uint opB7 = 44; uint res7 = opA7 + opB7;
        ctx.N = (int)res7 < 0; ctx.Z = res7 == 0;
        ctx.C = res7 < opA7;
        ctx.V = (int)((opA7 ^ res7) & (opB7 ^ res7)) < 0;
        ctx.R0 = res7;
        ctx.R1 = Loads.Word(ctx.R0);
        ctx.R1 = Loads.Word(ctx.R1 + 44);
        uint callTarget2 = ctx.R1;
        ctx.R14 = 0x209E92D;
        Scheduler.Cycles += CPUTiming.JumpCycles(callTarget2, (callTarget2 & 1) != 0);
        ctx.R14 = 0x209E92D;
        Recomp.LookupFunc(callTarget2)(ctx);
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209E92C))
            return;
        L_0x209E92C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E920, 4, true);
        // Passes the list node at R4+24 to FUN_0209E9CC before that node is linked.
        ctx.R0 = ctx.R4;
        uint opA8 = ctx.R0; uint opB8 = 24; uint res8 = opA8 + opB8;
        ctx.N = (int)res8 < 0; ctx.Z = res8 == 0;
        ctx.C = res8 < opA8;
        ctx.V = (int)((opA8 ^ res8) & (opB8 ^ res8)) < 0;
        ctx.R0 = res8;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x209E9CC, true);
        ctx.R14 = 0x209E935;
        Recomp.PushActiveCall(0x209E934);
        Funcs.FUN_0209E9CC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209E934))
            return;
        L_0x209E934:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E920, 5, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9B0);
        // Node+4 records the header. A zero tail word at header+8 selects the empty-list branch.
        ctx.R2 = 0x21AB09C;
        NTRModern.ARM9.Memory.Write32(ctx.R4 + 28, ctx.R2);
        ctx.R0 = Loads.Word(ctx.R2 + 8);
        uint listTail = ctx.R0;
        ctx.Z = listTail == 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x209E950, true);
        } else {
            // Non-empty case: the old tail's next (+12) becomes this node, the node's prev (R4+32)
            // becomes the old tail, its next is cleared, and header+8 becomes the node.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209E920, 1, true) + CPUTiming.FetchCycles(0x209E940, 8, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 24;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 12, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R2 + 8);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 32, ctx.R0);
            ctx.R0 = 0;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 36, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R2 + 8, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x209E95E, true);
            goto L_0x209E95E;
        }
        L_0x209E950:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E940, 7, true);
        // Empty case: header+4 (head) and header+8 (tail) both become this node, and its prev and
        // next are zeroed.
        ctx.R0 = ctx.R4;
        ctx.R0 = ctx.R0 + 24;
        NTRModern.ARM9.Memory.Write32(ctx.R2 + 8, ctx.R0);
        NTRModern.ARM9.Memory.Write32(ctx.R2 + 4, ctx.R0);
        ctx.R0 = 0;
        NTRModern.ARM9.Memory.Write32(ctx.R4 + 36, ctx.R0);
        NTRModern.ARM9.Memory.Write32(ctx.R4 + 32, ctx.R0);
        L_0x209E95E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E940, 1, true) + CPUTiming.FetchCycles(0x209E960, 8, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9B0);
        ctx.R0 = 0x21AB09C;
        ctx.R2 = 0;
        // Both branches meet here, so the count at header+12 is incremented once per append.
        ctx.R1 = Loads.Word(ctx.R0 + 12);
        ctx.R1 = ctx.R1 + 1;
        NTRModern.ARM9.Memory.Write32(ctx.R0 + 12, ctx.R1);
        // FUN_020247D8 receives R0 = R4, R1 = 2 and R2 = 0.
        uint opA9 = ctx.R4; uint opB9 = 0; uint res9 = opA9 + opB9;
        ctx.C = res9 < opA9;
        ctx.V = (int)((opA9 ^ res9) & (opB9 ^ res9)) < 0;
        ctx.R0 = res9;
        uint ec2 = 2;
        ctx.N = (int)ec2 < 0; ctx.Z = ec2 == 0;
        ctx.R1 = ec2;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20247D8, true);
        ctx.R14 = 0x209E971;
        Recomp.PushActiveCall(0x209E970);
        Funcs.FUN_020247D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209E970))
            return;
        L_0x209E970:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x209E960, 7, true) + 1;
        // Increments the word at 0x21A7550.
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209E9B4);
        ctx.R0 = 0x21A7550;
        ctx.R1 = Loads.Word(ctx.R0);
        ctx.R1 = ctx.R1 + 1;
        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
        // R0 = R4 is the value returned to the caller.
        uint opA10 = ctx.R4; uint opB10 = 0; uint res10 = opA10 + opB10;
        ctx.N = (int)res10 < 0; ctx.Z = res10 == 0;
        ctx.C = res10 < opA10;
        ctx.V = (int)((opA10 ^ res10) & (opB10 ^ res10)) < 0;
        ctx.R0 = res10;
        // Releases the 32-byte frame, then pops the six saved words from the prologue.
        ctx.R13 = ctx.R13 + 32;
        sp = ctx.R13;
        addr = sp;
        ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
        ctx.R4 = NTRModern.ARM9.Memory.Read32(addr + 4);
        ctx.R5 = NTRModern.ARM9.Memory.Read32(addr + 8);
        ctx.R6 = NTRModern.ARM9.Memory.Read32(addr + 12);
        ctx.R7 = NTRModern.ARM9.Memory.Read32(addr + 16);
        // The return target comes from the stack slot written by the prologue, not from ctx.R14.
        uint ret = NTRModern.ARM9.Memory.Read32(addr + 20);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
        ctx.R13 = sp + 24;
        Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
        // If the popped address differs from the entry lr, a known label inside this body is
        // reached by goto, an unknown address inside the body throws, and any other address goes
        // through IndirectJump and TailJump.
        if ((ret & 0xFFFFFFFE) != lr)
        {
            uint retTarget = ret & 0xFFFFFFFE;
            switch (retTarget)
            {
                case 0x209E828: goto L_0x209E828;
                case 0x209E836: goto L_0x209E836;
                case 0x209E854: goto L_0x209E854;
                case 0x209E8A0: goto L_0x209E8A0;
                case 0x209E8C4: goto L_0x209E8C4;
                case 0x209E8C6: goto L_0x209E8C6;
                case 0x209E8D6: goto L_0x209E8D6;
                case 0x209E8F6: goto L_0x209E8F6;
                case 0x209E8FE: goto L_0x209E8FE;
                case 0x209E90A: goto L_0x209E90A;
                case 0x209E91A: goto L_0x209E91A;
                case 0x209E922: goto L_0x209E922;
                case 0x209E92C: goto L_0x209E92C;
                case 0x209E950: goto L_0x209E950;
                case 0x209E95E: goto L_0x209E95E;
            }
            // The unsigned subtraction covers 0x209E706 up to but excluding 0x209E9B8 in one test.
            // Addresses below 0x209E706 wrap to large values and fail it, so they are jumped to
            // instead of throwing.
            if ((ret & 0xFFFFFFFE) - 0x209E706 < 0x2B2)
            {
                throw Recomp.JumpError("FUN_0209E704", 0x209E97C, ret);
            }
            // TailJump receives both the current R14 and the entry lr.
            uint savedLr = ctx.R14;
            Recomp.IndirectJump(ctx, ret);
            Recomp.TailJump(ctx, savedLr, lr);
        }
        // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address.
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ret & 1) << 5), 255);
        }
    }
}
