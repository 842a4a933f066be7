/*
 * Runs a short loop over 122-byte slots of the structure passed in R0, starting at index 1 and
 * stopping at index 2. A slot is filled only when its byte at offset 1 is 255 and the count byte
 * at R0+185 is below 2. Filling a slot bumps that count, fills the slot with FUN_01FF9A60 and
 * fixed stores, and passes the object pointer at R0+196 to FUN_020D7264. A local flag starts at 0,
 * is set to 1 when a slot is filled, and is returned in R0. Cycle costs are added to
 * Scheduler.Cycles for each block, and each call is registered so an unwound call can resume at
 * the label after it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D59B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20D59B0);
            // The caller's return address without its Thumb bit; the epilogue compares the popped
            // address against it to tell a plain return from a dispatch.
            uint @ret = ctx.R14 & ~1u;
            // When a resume is pending at one of this routine's labels, control jumps straight
            // there and skips the prologue and its register saves.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20D59D4)) goto L_20D59D4;
                if (Recomp.TakePendingResume(0x20D59FE)) goto L_20D59FE;
                if (Recomp.TakePendingResume(0x20D5A24)) goto L_20D5A24;
                if (Recomp.TakePendingResume(0x20D5A30)) goto L_20D5A30;
                if (Recomp.TakePendingResume(0x20D5A32)) goto L_20D5A32;
                if (Recomp.TakePendingResume(0x20D5A46)) goto L_20D5A46;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D59A0, 8, true) + CPUTiming.FetchCycles(0x20D59C0, 10, true);
            Recomp.NoteBlock(ctx, 0x20D59B0);
            // Cycles are charged before this check, so events that come due within the block are
            // handled at its start.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20D59B0);
            uint r13_58 = ctx.R13;
            // Emulates PUSH {R3-R7, LR} as six words stored upward from SP-24, then subtracts the
            // sequential-access saving from the cycle count.
            uint r13_9 = r13_58 - 24;
            Memory.Write32(r13_9, ctx.R3);
            Memory.Write32(r13_9 + 4, ctx.R4);
            Memory.Write32(r13_9 + 8, ctx.R5);
            Memory.Write32(r13_9 + 12, ctx.R6);
            Memory.Write32(r13_9 + 16, ctx.R7);
            Memory.Write32(r13_9 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_9, 6, true);
            ctx.R13 = r13_58 - 24;
            // Reserves 16 bytes of locals: SP+0 holds the incoming R1, SP+4 the result flag
            // (starts at 0), SP+8 the slot base R0+212 and SP+12 the source address R1+10.
            ctx.R13 = ctx.R13 - 16;
            ctx.R6 = ctx.R0;
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R1;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R0 + 10;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R7 = ctx.R6;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R0 + 212;
            Memory.Write32(ctx.R13, ctx.R1);
            // R4 is the slot index and starts at 1, so with the exit at index 2 only slot 1 can be
            // filled; R7 points at the count byte at R0+185.
            ctx.R4 = 1;
            ctx.R7 = ctx.R7 + 185;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20D5A32, true);
            goto L_20D5A32;
        L_20D59D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20D59C0, 6, true) + CPUTiming.FetchCycles(0x20D59E0, 2, true);
            Recomp.NoteBlock(ctx, 0x20D59D4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20D59D4);
            ctx.R0 = 122;
            ctx.R1 = ctx.R4;
            // Slot address = base + 122 * index; for index 1 that is R0 + 212 + 122 = R0 + 334.
            uint _if = ctx.R0 * ctx.R1;
            ctx.R1 = _if;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R5 = ctx.R0 + ctx.R1;
            ctx.R0 = Memory.Read8(ctx.R5 + 1);
            // Only a slot whose byte at offset 1 equals 255 is filled; any other value skips to
            // the index increment.
            uint _in = ctx.R0 - 255;
            ctx.Z = _in == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20D5A30, true);
                goto L_20D5A30;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D59E0, 13, true);
            ctx.R0 = Memory.Read8(ctx.R7);
            ctx.R1 = ctx.R5 + 2;
            ctx.R2 = 6;
            uint r7_26 = ctx.R0;
            uint _is = 1;
            // Increments the count byte; the write keeps only the low 8 bits, so 255 wraps to 0.
            uint r7_27 = r7_26 + _is;
            uint r7_28 = r7_27;
            ctx.C = r7_27 < r7_26;
            ctx.V = ((r7_26 ^ r7_28) & (_is ^ r7_28)) >= 0x80000000;
            ctx.R0 = r7_28;
            Memory.Write8(ctx.R7, (byte)ctx.R0);
            uint _on = 0;
            ctx.N = _on >= 0x80000000;
            ctx.Z = _on == 0;
            ctx.R0 = _on;
            // Clears slot byte 0, then stores into byte 1 the low byte of the halfword at offset
            // 16 of the structure passed in R1.
            Memory.Write8(ctx.R5, (byte)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = Loads.Halfword(ctx.R0 + 16);
            Memory.Write8(ctx.R5 + 1, (byte)ctx.R0);
            // Calls FUN_01FF9A60 with R0 = R1+10 (from SP+12), R1 = slot+2 and R2 = 6; R14 gets
            // the Thumb return address.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            Scheduler.Cycles += 2;
            ctx.R14 = 0x20D59FF;
            Recomp.PushActiveCall(0x20D59FE);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and the resume does not land here, the routine returns at
            // once without its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D59FE)) return;
        L_20D59FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D59E0, 1, true) + CPUTiming.FetchCycles(0x20D5A00, 16, true) + CPUTiming.FetchCycles(0x20D5A20, 1, true);
            ctx.R0 = 0;
            // Slot halfwords at offsets 8 and 28 become 0 and 1, and the flag at SP+4 becomes 1,
            // which ends the loop at the next check.
            Memory.Write16(ctx.R5 + 8, (ushort)ctx.R0);
            ctx.R0 = 1;
            Memory.Write16(ctx.R5 + 28, (ushort)ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 185;
            // Copies the updated count byte into the halfword at offset 8 of the object whose
            // pointer sits at R0+196.
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 196;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = 1;
            Memory.Write16(ctx.R0 + 8, (ushort)ctx.R1);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 185;
            ctx.R0 = Memory.Read8(ctx.R0);
            uint _and = ctx.R0;
            uint eik = 2;
            // R2 stays 1 when the count is below 2 and becomes 0 otherwise; for a count of 2 the
            // unsigned compare sets C.
            ctx.C = _and >= eik;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20D5A24, true);
                goto L_20D5A24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5A20, 1, true);
            ctx.R2 = 0;
        L_20D5A24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5A20, 6, true);
            ctx.R0 = ctx.R6;
            uint eil = ctx.R0;
            uint eim = 196;
            uint ein = eil + eim;
            ctx.C = ein < eil;
            ctx.V = ((eil ^ ein) & (eim ^ ein)) >= 0x80000000;
            ctx.R0 = ein;
            ctx.R0 = Loads.Word(ctx.R0);
            uint eio = 112;
            ctx.N = eio >= 0x80000000;
            ctx.Z = eio == 0;
            ctx.R1 = eio;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20D7264, true);
            ctx.R14 = 0x20D5A31;
            Recomp.PushActiveCall(0x20D5A30);
            // Called with R0 = the pointer at R0+196, R1 = 112 and the R2 chosen above.
            Funcs.FUN_020D7264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D5A30)) return;
        L_20D5A30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5A20, 1, true);
            ctx.R4 = ctx.R4 + 1;
        L_20D5A32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5A20, 2, true);
            uint eip = ctx.R4;
            uint eiq = 2;
            uint eir = eip - eiq;
            ctx.N = eir >= 0x80000000;
            ctx.Z = eir == 0;
            ctx.C = eip >= eiq;
            ctx.V = ((eip ^ eiq) & (eip ^ eir)) >= 0x80000000;
            // Exits when the signed index is at least 2 (N equals V after R4 - 2); for R4 = 2 the
            // result is 0, and N and V are both clear.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20D5A46, true);
                goto L_20D5A46;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5A20, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            uint eis = ctx.R0;
            uint eit = 0;
            uint eiu = eis - eit;
            ctx.N = eiu >= 0x80000000;
            ctx.Z = eiu == 0;
            ctx.C = eis >= eit;
            ctx.V = ((eis ^ eit) & (eis ^ eiu)) >= 0x80000000;
            // Also exits once the result flag at SP+4 is nonzero.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20D5A46, true);
                goto L_20D5A46;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5A20, 2, true) + CPUTiming.FetchCycles(0x20D5A40, 3, true);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 185;
            ctx.R0 = Memory.Read8(ctx.R0);
            uint eiv = ctx.R0;
            uint eiw = 2;
            uint eix = eiv - eiw;
            ctx.N = eix >= 0x80000000;
            ctx.Z = eix == 0;
            ctx.C = eiv >= eiw;
            ctx.V = ((eiv ^ eiw) & (eiv ^ eix)) >= 0x80000000;
            // Loops back only while the count byte at R0+185 is below 2.
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20D59D4, true);
                goto L_20D59D4;
            }
        L_20D5A46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20D5A40, 3, true) + 1;
            // Returns the flag in R0: 1 if a slot was filled, otherwise 0.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            // Drops the locals and emulates POP {R3-R7, PC}, so eja holds the saved return
            // address.
            ctx.R13 = ctx.R13 + 16;
            uint eiy = ctx.R13;
            uint eiz = eiy;
            ctx.R3 = Memory.Read32(eiz);
            ctx.R4 = Memory.Read32(eiz + 4);
            ctx.R5 = Memory.Read32(eiz + 8);
            ctx.R6 = Memory.Read32(eiz + 12);
            ctx.R7 = Memory.Read32(eiz + 16);
            uint eja = Memory.Read32(eiz + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(eiz, 6, false);
            ctx.R13 = eiy + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(eja, (eja & 1) != 0);
            // A popped address that matches the entry R14 is the ordinary return, and the Thumb
            // state follows its bit 0.
            if ((eja & ~1u) == @ret) goto ret;
            uint ejc = eja & ~1u;
            if (ejc <= 0x20D5A24u)
            {
                switch (ejc)
                {
                    case 0x20D59D4: goto L_20D59D4;
                    case 0x20D5A24: goto L_20D5A24;
                }
            }
            else
            {
                switch (ejc)
                {
                    case 0x20D5A30: goto L_20D5A30;
                    case 0x20D5A32: goto L_20D5A32;
                    case 0x20D5A46: goto L_20D5A46;
                }
            }
            // Any other address within 0x20D59B2..0x20D5A4B is not a label and raises JumpError;
            // for example, 0x20D5A00 - 0x20D59B2 = 0x4E, which is below 0x9A.
            if ((eja & ~1u) - 0x020D59B2u < 0x9Au)
            {
                throw Recomp.JumpError("FUN_020D59B0", 0x20D5A4A, eja);
            }
            else
            {
                // Addresses outside the routine go through IndirectJump, then TailJump with the
                // saved R14 and @ret.
                uint ejb = ctx.R14;
                Recomp.IndirectJump(ctx, eja);
                Recomp.TailJump(ctx, ejb, @ret);
            }
        ret:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (eja & 1) << 5, 0xFF);
        }
    }
}
