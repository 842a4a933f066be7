/*
 * Copies fields of one entry from a table of 10-byte entries at 0x20ed27e, picked by R1, into the
 * 176-byte record at 0x21a5ee8 picked by R0, and then calls FUN_02089334. After the call it stores
 * a word from the table at 0x210756c, indexed by the word at 0x21a5c98 + 112, into offset 20 of
 * that block, and stores 1 at offset 36. A pending resume at 0x020904b4 skips everything up to the
 * call, so a resumed run starts at the post-call part with R4 and the link already pushed.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02090478(RecompContext ctx) {
            Recomp.NoteEntry(0x02090478);
            uint returnAddr = ctx.R14 & ~1u;
            // The resume check comes first so that a run interrupted inside FUN_02089334 does not
            // repeat the push and the copies.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020904b4)) {
            Scheduler.Cycles += FetchCycles(0x02090460, 4, true) + FetchCycles(0x02090480, 16, true) + FetchCycles(0x020904a0, 10, true);
            Recomp.NoteBlock(ctx, 0x02090478);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02090478);
            uint r13 = ctx.R13;
            uint addr = r13 - 8;
            Memory.Write32(addr + 0, ctx.R4);
            Memory.Write32(addr + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(addr, 2, true);
            ctx.R13 = r13 - 8;
            ctx.R2 = 0xB0;
            { uint _Rn = ctx.R0, _Rm = 0x0, _Rd = _Rn + _Rm; ctx.C = _Rd < _Rn; ctx.V = ((_Rn ^ _Rd) & (_Rm ^ _Rd)) >> 31 != 0; ctx.R3 = _Rd; }
            // R3 is the byte offset of record R0 in 176-byte records, so R0 = 2 gives 352 and the
            // byte read next comes from 0x21a5ee8 + 352.
            ctx.R3 = ctx.R2 * ctx.R3;
            Scheduler.Cycles += ReadWordCycles(0x020904c8);
            ctx.R2 = 0x21a5ee8;
            ctx.R4 = Memory.Read8(ctx.R2 + ctx.R3);
            Scheduler.Cycles += ReadWordCycles(0x020904cc);
            ctx.R2 = 0x21a5f25;
            Memory.Write8(ctx.R2 + ctx.R3, (byte)ctx.R4);
            ctx.R2 = 10;
            // R2 is the offset of entry R1 in 10-byte entries; the bases 0x20ed27e, 0x20ed280 and
            // 0x20ed282 read its fields at offsets 0, 2 and 4, and R1 = 3 gives 30.
            ctx.R2 = ctx.R1 * ctx.R2;
            Scheduler.Cycles += ReadWordCycles(0x020904d0);
            ctx.R1 = 0x20ed27e;
            ctx.R4 = Loads.Halfword(ctx.R1 + ctx.R2);
            Scheduler.Cycles += ReadWordCycles(0x020904d4);
            ctx.R1 = 0x21a5f1c;
            Memory.Write16(ctx.R1 + ctx.R3, (ushort)ctx.R4);
            Scheduler.Cycles += ReadWordCycles(0x020904d8);
            ctx.R1 = 0x20ed280;
            ctx.R4 = Memory.Read8(ctx.R1 + ctx.R2);
            Scheduler.Cycles += ReadWordCycles(0x020904dc);
            ctx.R1 = 0x21a5f1e;
            Memory.Write8(ctx.R1 + ctx.R3, (byte)ctx.R4);
            Scheduler.Cycles += ReadWordCycles(0x020904e0);
            ctx.R4 = 0x21a5f16;
            ctx.R1 = 0;
            Memory.Write16(ctx.R4 + ctx.R3, (ushort)ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x020904e4);
            ctx.R4 = 0x20ed282;
            ctx.R4 = Loads.Halfword(ctx.R4 + ctx.R2);
            Scheduler.Cycles += ReadWordCycles(0x020904e8);
            ctx.R2 = 0x21a5f18;
            Memory.Write16(ctx.R2 + ctx.R3, (ushort)ctx.R4);
            Scheduler.Cycles += ReadWordCycles(0x020904ec);
            ctx.R2 = 0x21a5f15;
            { uint _Rn = 0x0, _Rm = 0xB, _Rd = _Rn + _Rm; ctx.N = _Rd >> 31 != 0; ctx.Z = _Rd == 0; ctx.R4 = _Rd; }
            Memory.Write8(ctx.R2 + ctx.R3, (byte)ctx.R4);
            Scheduler.Cycles += JumpCycles(0x02089334, true);
            // Bit 0 of the link marks a Thumb return. The callee receives the record index still
            // in R0, R1 = 0, R3 = the record offset and R4 = 11.
            ctx.R14 = 0x020904b5;
            Recomp.PushActiveCall(0x020904b4);
            Funcs.FUN_02089334(ctx);
            Recomp.PopActiveCall();
            // If an unwind cannot resume here, the function returns without running the pop below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020904b4)) return;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x020904a0, 6, true) + FetchCycles(0x020904c0, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x020904f0);
            ctx.R0 = 0x21a5c98;
            ctx.R1 = Loads.Word(ctx.R0 + 112);
            // Shifting left by 2 turns the index into a byte offset into a table of words, and C
            // takes bit 30, the last bit shifted out.
            uint shifted = ctx.R1 << 2;
            ctx.C = (ctx.R1 & 0x40000000) != 0; ctx.R2 = shifted;
            Scheduler.Cycles += ReadWordCycles(0x020904f4);
            ctx.R1 = 0x210756c;
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
            Memory.Write32(ctx.R0 + 20, ctx.R1);
            { uint _Rn = 0x0, _Rm = 0x1, _Rd = _Rn + _Rm; ctx.N = _Rd >> 31 != 0; ctx.Z = _Rd == 0; ctx.R1 = _Rd; }
            Memory.Write32(ctx.R0 + 36, ctx.R1);
            uint sp = ctx.R13;
            uint popAddr = sp;
            ctx.R4 = Memory.Read32(popAddr + 0);
            uint lr = Memory.Read32(popAddr + 4);
            Scheduler.Cycles -= SequentialSaving(popAddr, 2, false);
            ctx.R13 = sp + 8;
            Scheduler.Cycles += JumpCycles(lr, (lr & 1) != 0);
            // An unsigned difference below 126 means the popped address lies inside this function,
            // from 0x0209047a up to 0x020904f7, and raises a jump error. Any other address is
            // dispatched as an indirect jump followed by a tail jump.
            if ((lr & ~1u) != returnAddr) { if ((lr & ~1u) - 0x0209047a < 126) throw Recomp.JumpError("FUN_02090478", 0x020904c4, lr); uint _lr = ctx.R14; Recomp.IndirectJump(ctx, lr); Recomp.TailJump(ctx, _lr, returnAddr); }
            // The T bit (bit 5) follows bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (lr & 1u) << 5, 0x000000FF);
        }

    }

}
