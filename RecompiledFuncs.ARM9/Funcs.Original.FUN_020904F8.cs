/*
 * Scans records 7 through 16 of the 176-byte table at 0x21a5ee8 and returns R0 = 1 at the first
 * record that passes, or 0 if none does. Record R0 must first pass the same halfword test itself,
 * or 0 comes back at once. A record passes if its halfword at offset 2 minus 0x1F2 is 0 to 2, its
 * byte at offset 6 is nonzero and its word at offset 8 has none of the 0x1000003B bits.
 * FUN_02098B08 must then return zero for its byte at offset 0, or else FUN_02098BDC must. R4 holds
 * the index and R7 holds 0x1F2.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020904F8(RecompContext ctx) {
            Recomp.NoteEntry(0x020904f8);
            uint returnAddr = ctx.R14 & ~1u;
            // Each resume address maps to the label that follows it, so a run resumed after a
            // helper call continues with that call's result in R0.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02090518)) goto L0;
                if (Recomp.TakePendingResume(0x02090544)) goto L1;
                if (Recomp.TakePendingResume(0x0209054e)) goto L2;
                if (Recomp.TakePendingResume(0x02090552)) goto L3;
                if (Recomp.TakePendingResume(0x02090556)) goto L4;
                if (Recomp.TakePendingResume(0x02090558)) goto L5;
                if (Recomp.TakePendingResume(0x0209055c)) goto L6;
            }
            Scheduler.Cycles += FetchCycles(0x020904e0, 4, true) + FetchCycles(0x02090500, 9, true);
            Recomp.NoteBlock(ctx, 0x020904f8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020904f8);
            uint r13 = ctx.R13;
            uint addr = r13 - 24;
            Memory.Write32(addr + 0, ctx.R3);
            Memory.Write32(addr + 4, ctx.R4);
            Memory.Write32(addr + 8, ctx.R5);
            Memory.Write32(addr + 12, ctx.R6);
            Memory.Write32(addr + 16, ctx.R7);
            Memory.Write32(addr + 20, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(addr, 6, true);
            ctx.R13 = r13 - 24;
            ctx.R1 = 0xB0;
            ctx.R1 = ctx.R0 * ctx.R1;
            Scheduler.Cycles += ReadWordCycles(0x02090560);
            ctx.R0 = 0x21a5eea;
            Scheduler.Cycles += ReadWordCycles(0x02090564);
            ctx.R7 = 0x1F2;
            // 0x21a5eea is offset 2 of the record at 0x21a5ee8, the same field the loop tests at
            // L0.
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            ctx.R0 = ctx.R0 - ctx.R7;
            // The shift pairs keep only the low 16 bits of the difference. A value below 0x1F2
            // wraps, so 0x1F1 gives 0xFFFF and fails the test, while 0x1F3 gives 1 and passes.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            { uint _Rn = ctx.R0, _Rm = 0x2, _Rd = _Rn - _Rm; ctx.Z = _Rd == 0; ctx.C = _Rn >= _Rm; ctx.V = ((_Rn ^ _Rm) & (_Rn ^ _Rd)) >> 31 != 0; }
            // C set and Z clear is an unsigned greater-than, so any value above 2 returns 0
            // without scanning.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0209055c, true);
                goto L6;
            }
            Scheduler.Cycles += FetchCycles(0x02090500, 3, true);
            // The scan starts at record 7 and enters through the bound check at L5.
            ctx.R4 = 7;
            Scheduler.Cycles += ReadWordCycles(0x02090568);
            ctx.R6 = 0x21a5ee8;
            Scheduler.Cycles += JumpCycles(0x02090558, true);
            goto L5;
        L0:
            Scheduler.Cycles += FetchCycles(0x02090500, 4, true) + FetchCycles(0x02090520, 8, true);
            Recomp.NoteBlock(ctx, 0x02090518);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02090518);
            ctx.R0 = 0xB0;
            ctx.R0 = ctx.R4 * ctx.R0;
            // R5 is the base of record R4, so R4 = 7 gives 0x21a5ee8 + 1232.
            ctx.R5 = ctx.R6 + ctx.R0;
            ctx.R0 = 0x2;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R0 = ctx.R0 - ctx.R7;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            { uint _Rn = ctx.R0, _Rm = 0x2, _Rd = _Rn - _Rm; ctx.Z = _Rd == 0; ctx.C = _Rn >= _Rm; }
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x02090556, true);
                goto L4;
            }
            Scheduler.Cycles += FetchCycles(0x02090520, 3, true);
            ctx.R0 = Memory.Read8(ctx.R5 + 0x6);
            { uint _Rn = ctx.R0, _Rm = 0x0, _Rd = _Rn - _Rm; ctx.Z = _Rd == 0; ctx.C = _Rn >= _Rm; ctx.V = ((_Rn ^ _Rm) & (_Rn ^ _Rd)) >> 31 != 0; }
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x02090556, true);
                goto L4;
            }
            Scheduler.Cycles += FetchCycles(0x02090520, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 8);
            Scheduler.Cycles += ReadWordCycles(0x0209056c);
            ctx.R0 = 0x1000003B;
            { uint _Rd = ctx.R0 & ctx.R1; ctx.N = _Rd >> 31 != 0; ctx.Z = _Rd == 0; }
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x02090556, true);
                goto L4;
            }
            Scheduler.Cycles += FetchCycles(0x02090520, 1, true) + FetchCycles(0x02090540, 2, true);
            ctx.R0 = Memory.Read8(ctx.R5);
            Scheduler.Cycles += JumpCycles(0x02098b08, true);
            ctx.R14 = 0x02090545;
            Recomp.PushActiveCall(0x02090544);
            Funcs.FUN_02098B08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02090544)) return;
        L1:
            Scheduler.Cycles += FetchCycles(0x02090540, 2, true);
            { uint _Rn = ctx.R0, _Rm = 0x0, _Rd = _Rn - _Rm; ctx.N = _Rd >> 31 != 0; ctx.Z = _Rd == 0; ctx.C = _Rn >= _Rm; ctx.V = ((_Rn ^ _Rm) & (_Rn ^ _Rd)) >> 31 != 0; }
            // A zero result from FUN_02098B08 returns 1 without calling FUN_02098BDC.
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x02090552, true);
                goto L3;
            }
            Scheduler.Cycles += FetchCycles(0x02090540, 3, true);
            ctx.R0 = Memory.Read8(ctx.R5);
            Scheduler.Cycles += JumpCycles(0x02098bdc, true);
            ctx.R14 = 0x0209054f;
            Recomp.PushActiveCall(0x0209054e);
            Funcs.FUN_02098BDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209054e)) return;
        L2:
            Scheduler.Cycles += FetchCycles(0x02090540, 2, true);
            { uint _Rn = ctx.R0, _Rm = 0x0, _Rd = _Rn - _Rm; ctx.Z = _Rd == 0; ctx.C = _Rn >= _Rm; ctx.V = ((_Rn ^ _Rm) & (_Rn ^ _Rd)) >> 31 != 0; }
            // A nonzero result from FUN_02098BDC skips the record, while zero falls into L3 and
            // returns 1.
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x02090556, true);
                goto L4;
            }
        L3:
            Scheduler.Cycles += 1 + FetchCycles(0x02090540, 2, true);
            { uint _Rn = 0x0, _Rm = 0x1, _Rd = _Rn + _Rm; ctx.N = _Rd >> 31 != 0; ctx.Z = _Rd == 0; ctx.R0 = _Rd; }
            uint sp = ctx.R13;
            uint popAddr = sp;
            ctx.R3 = Memory.Read32(popAddr + 0);
            ctx.R4 = Memory.Read32(popAddr + 4);
            ctx.R5 = Memory.Read32(popAddr + 8);
            ctx.R6 = Memory.Read32(popAddr + 12);
            ctx.R7 = Memory.Read32(popAddr + 16);
            uint lr = Memory.Read32(popAddr + 20);
            Scheduler.Cycles -= SequentialSaving(popAddr, 6, false);
            ctx.R13 = sp + 24;
            Scheduler.Cycles += JumpCycles(lr, (lr & 1) != 0);
            // A popped address equal to one of this function's labels is followed as a branch
            // inside the function. Other addresses from 0x020904fa up to 0x0209056f raise a jump
            // error, and the rest leave through an indirect jump and a tail jump.
            if ((lr & ~1u) != returnAddr) { switch (lr & ~1u) { case 0x02090518: goto L0; case 0x02090552: goto L3; case 0x02090556: goto L4; case 0x02090558: goto L5; case 0x0209055c: goto L6; default: break; } if ((lr & ~1u) - 0x020904fa < 118) throw Recomp.JumpError("FUN_020904F8", 0x02090554, lr); uint _lr = ctx.R14; Recomp.IndirectJump(ctx, lr); Recomp.TailJump(ctx, _lr, returnAddr); }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (lr & 1u) << 5, 0x000000FF);
            return;
        L4:
            Scheduler.Cycles += FetchCycles(0x02090540, 1, true);
            ctx.R4 += 1;
        L5:
            Scheduler.Cycles += FetchCycles(0x02090540, 2, true);
            { uint _Rn = ctx.R4, _Rm = 0x11, _Rd = _Rn - _Rm; ctx.N = _Rd >> 31 != 0; ctx.C = _Rn >= _Rm; ctx.V = ((_Rn ^ _Rm) & (_Rn ^ _Rd)) >> 31 != 0; }
            // N differing from V is a signed less-than, so the loop runs while R4 < 17 and ends
            // after record 16.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(0x02090518, true);
                goto L0;
            }
        L6:
            uint loopLr;
            // The pop sits in a loop because a popped address of 0x0209055c, this label, runs the
            // pop again on the next 24-byte frame. A popped address equal to the return address
            // exits to L7.
            do {
                Scheduler.Cycles += 1 + FetchCycles(0x02090540, 2, true);
                { uint _Rn = 0x0, _Rm = 0x0, _Rd = _Rn + _Rm; ctx.N = _Rd >> 31 != 0; ctx.Z = _Rd == 0; ctx.R0 = _Rd; }
                uint loopSp = ctx.R13;
                uint loopAddr = loopSp;
                ctx.R3 = Memory.Read32(loopAddr + 0);
                ctx.R4 = Memory.Read32(loopAddr + 4);
                ctx.R5 = Memory.Read32(loopAddr + 8);
                ctx.R6 = Memory.Read32(loopAddr + 12);
                ctx.R7 = Memory.Read32(loopAddr + 16);
                loopLr = Memory.Read32(loopAddr + 20);
                Scheduler.Cycles -= SequentialSaving(loopAddr, 6, false);
                ctx.R13 = loopSp + 24;
                Scheduler.Cycles += JumpCycles(loopLr, (loopLr & 1) != 0);
                if ((loopLr & ~1u) == returnAddr) goto L7;
                switch (loopLr & ~1u) { case 0x02090518: goto L0; case 0x02090552: goto L3; case 0x02090556: goto L4; case 0x02090558: goto L5; default: break; }
            } while ((loopLr & ~1u) == 0x0209055c);
            // Control reaches L7 after the tail jump, so the T bit is still set from the popped
            // address.
            if ((loopLr & ~1u) - 0x020904fa < 118) throw Recomp.JumpError("FUN_020904F8", 0x0209055e, loopLr); uint callerLr = ctx.R14; Recomp.IndirectJump(ctx, loopLr); Recomp.TailJump(ctx, callerLr, returnAddr);
        L7:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (loopLr & 1u) << 5, 0x000000FF);
        }

    }

}
