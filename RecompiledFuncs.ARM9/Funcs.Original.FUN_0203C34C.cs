/*
 * Fills a table on the emulated stack with one word for each index from 0 to N−2, where N is the
 * result of FUN_020A532C, then passes the table on and returns 1 in R0. The incoming R0 is kept in
 * R5 and given to FUN_020A532C. It is then saved with N in a header at SP+0..SP+15, and
 * FUN_02019D10 is called on the 68-byte table at SP+16. A loop calls FUN_02032CE4 with the header
 * address and an index, storing each result in the table. After the loop, FUN_0203C204 receives
 * the table, and FUN_020A4490 receives the saved argument together with FUN_0203C204's result.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203C34C(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203C34C);
            // Entry return address with the Thumb bit cleared, compared against the popped address
            // at the end.
            uint restoreCpsrT = ctx.R14 & ~1u;
            // Resuming skips the prologue. The 104-byte frame must therefore already exist, and R4
            // (header), R5 (index) and R6 (table) must already hold the values the loop labels
            // read.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203C356U)) goto L_203C356;
                if (Recomp.TakePendingResume(0x0203C36AU)) goto L_203C36A;
                if (Recomp.TakePendingResume(0x0203C36EU)) goto L_203C36E;
                if (Recomp.TakePendingResume(0x0203C376U)) goto L_203C376;
                if (Recomp.TakePendingResume(0x0203C37CU)) goto L_203C37C;
                if (Recomp.TakePendingResume(0x0203C392U)) goto L_203C392;
                if (Recomp.TakePendingResume(0x0203C39AU)) goto L_203C39A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C340, 5, true);
            Recomp.NoteBlock(ctx, 0x0203C34C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0203C34C); }
            // Push R3–R6 and the return address below SP, then reserve 84 bytes. The locals are
            // SP..SP+83 and the saved words sit at SP+84..SP+103.
            uint spillSp_203c348 = ctx.R13;
            uint spillAddr_203c348 = spillSp_203c348 - 20;
            Memory.Write32(spillAddr_203c348+0, ctx.R3);
            Memory.Write32(spillAddr_203c348+4, ctx.R4);
            Memory.Write32(spillAddr_203c348+8, ctx.R5);
            Memory.Write32(spillAddr_203c348+12, ctx.R6);
            Memory.Write32(spillAddr_203c348+16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spillAddr_203c348, 5, true);
            ctx.R13 = spillSp_203c348 - 20;
            ctx.R13 = ctx.R13 - 84;
            {
            // R5 keeps the entry argument across the first call. Adding zero leaves C and V clear,
            // while N and Z follow the value.
            uint _a48 = ctx.R0;
            uint _v48 = ((uint)0 << 0);
            uint _s48 = _a48 + _v48;
            ctx.N = ((int)_s48) < 0;
            ctx.Z = _s48 == 0;
            ctx.C = _s48 < _a48;
            ctx.V = ((int)((_a48 ^ _s48) & (_v48 ^ _s48))) < 0;
            ctx.R5 = _s48;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = (uint)(0x0203C356 + 1);  // FUN_0203c34c +10 Thumb
            Recomp.PushActiveCall(0x0203C356U);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C356U)) { return; }
        L_203C356:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C340, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C360, 5, true);
            // Header layout: SP+0 and SP+8 get N, and SP+4 and SP+12 get the entry argument. R6 =
            // SP+16 is the table, and R4 = SP is the header pointer used by the loop.
            ctx.R6 = (uint)(ctx.R13 + 16);
            Memory.Write32(ctx.R13+8, ctx.R0);
            Memory.Write32(ctx.R13+0, ctx.R0);
            uint _a4d = ctx.R6;
            uint _v4d = ((uint)0 << 0);
            uint _s4d = _a4d + _v4d;
            ctx.C = _s4d < _a4d;
            ctx.V = ((int)((_a4d ^ _s4d) & (_v4d ^ _s4d))) < 0;
            ctx.R0 = _s4d;
            {
            // 0x44 = 68 bytes, covering SP+16..SP+83 (the rest of the locals), or 17 words.
            uint _v4f = ((((uint)(0x44)) << 0) | (uint)0);
            ctx.N = ((int)_v4f) < 0;
            ctx.Z = _v4f == 0;
            ctx.R1 = _v4f;
            }
            Memory.Write32(ctx.R13+12, ctx.R5);
            ctx.R4 = (uint)ctx.R13;
            Memory.Write32(ctx.R13+4, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10, true);
            ctx.R14 = (uint)(0x0203C36A + 1);  // FUN_0203c34c +30 Thumb
            Recomp.PushActiveCall(0x0203C36AU);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C36AU)) { return; }
        L_203C36A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C360, 2, true);
            {
            // The index starts at 0 and control enters at the loop test, so the body does not run
            // when the bound is not above zero.
            ctx.R5 = ((uint)0 << 0);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C37C, true);
            goto L_203C37C;  // FUN_0203c34c +48 Thumb
        L_203C36E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C360, 4, true);
            // The loop body re-checks pending events on every iteration.
            Recomp.NoteBlock(ctx, 0x0203C36E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0203C36E); }
            {
            // FUN_02032CE4 receives the header pointer in R0 and the current index in R1.
            ctx.R0 = ctx.R4;
            uint _a57 = ctx.R5;
            uint _v57 = ((uint)0 << 0);
            uint _s57 = _a57 + _v57;
            ctx.N = ((int)_s57) < 0;
            ctx.Z = _s57 == 0;
            ctx.C = _s57 < _a57;
            ctx.V = ((int)((_a57 ^ _s57) & (_v57 ^ _s57))) < 0;
            ctx.R1 = _s57;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032CE4, true);
            ctx.R14 = (uint)(0x0203C376 + 1);  // FUN_0203c34c +42 Thumb
            Recomp.PushActiveCall(0x0203C376U);
            Funcs.FUN_02032CE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C376U)) { return; }
        L_203C376:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C360, 3, true);
            {
            // The result is stored at table + index*4; for index 3 that is SP+16+12 = SP+28.
            uint _lsl5e = ((uint)ctx.R5) << (int)2;
            ctx.R1 = _lsl5e;
            }
            uint _a5f = ctx.R6;
            uint _v5f = (uint)ctx.R1;
            Memory.Write32(_a5f + _v5f, ctx.R0);
            uint _a60 = ctx.R5;
            uint _v60 = ((uint)1 << 0);
            uint _s60 = _a60 + _v60;
            ctx.R5 = _s60;
        L_203C37C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C360, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C380, 2, true);
            // The bound is the word at SP+0 minus 1, reloaded on every pass. N != V after the
            // subtraction is a signed less-than. With SP+0 = 4 the limit is 3, so indices 0, 1 and
            // 2 run; with 0 or 1 the limit is −1 or 0, so the loop is skipped.
            uint _a63 = Word(ctx.R13+0);
            ctx.R0 = _a63;
            uint _a62 = ctx.R0;
            uint _v62 = ((uint)1 << 0);
            uint _s62 = _a62 - _v62;
            ctx.R0 = _s62;
            uint _a61 = ctx.R5;
            uint _v61 = (uint)ctx.R0;
            uint _s61 = _a61 - _v61;
            ctx.N = ((int)_s61) < 0;
            ctx.C = _a61 >= _v61;
            ctx.V = ((int)((_a61 ^ _v61) & (_a61 ^ _s61))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C36E, true);
                goto L_203C36E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C380, 7, true);
            {
            // After the inversion below, R1 becomes ~0 = 0xFFFFFFFF. With R0 = the table at SP+16
            // and R2 = R3 = 0, these are the FUN_0203C204 arguments.
            ctx.R1 = ((uint)0 << 0);
            }
            uint _a64 = ctx.R13;
            uint _v64 = ((uint)16 << 0);
            uint _s64 = _a64 + _v64;
            ctx.R0 = _s64;
            ctx.R1 = ~ctx.R1;
            {
            ctx.R2 = ((uint)0 << 0);
            uint _v65 = ((((uint)(0)) << 0) | (uint)0);
            ctx.N = ((int)_v65) < 0;
            ctx.Z = _v65 == 0;
            ctx.R3 = _v65;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C204, true);
            ctx.R14 = (uint)(0x0203C392 + 1);  // FUN_0203c34c +70 Thumb
            Recomp.PushActiveCall(0x0203C392U);
            Funcs.FUN_0203C204(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C392U)) { return; }
        L_203C392:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C380, 4, true);
            // FUN_0203C204's result moves to R1, and R0 is reloaded with the entry argument saved
            // at SP+4 for FUN_020A4490.
            uint _a68 = ctx.R0;
            uint _v68 = ((uint)0 << 0);
            uint _s68 = _a68 + _v68;
            ctx.N = ((int)_s68) < 0;
            ctx.Z = _s68 == 0;
            ctx.C = _s68 < _a68;
            ctx.V = ((int)((_a68 ^ _s68) & (_v68 ^ _s68))) < 0;
            ctx.R1 = _s68;
            uint _a69 = Word(ctx.R13+4);
            ctx.R0 = _a69;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = (uint)(0x0203C39A + 1);  // FUN_0203c34c +78 Thumb
            Recomp.PushActiveCall(0x0203C39AU);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C39AU)) { return; }
        L_203C39A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C380, 3, true);
            Scheduler.Cycles += 1;
            {
            // The return value is 1 on every path that reaches here, whatever the callees
            // returned.
            uint _b6a = ((((uint)(0)) << 0) | (uint)1);
            ctx.N = ((int)_b6a) < 0;
            ctx.Z = _b6a == 0;
            ctx.R0 = _b6a;
            }
            // Drop the 84 bytes of locals and pop R3–R6 plus the return address, leaving SP at its
            // entry value.
            ctx.R13 = (uint)(ctx.R13 + 84);
            uint _a6b = ctx.R13;
            uint _b6b = (uint)(_a6b + 0);
            uint _v6b = Memory.Read32(_b6b+0);
            ctx.R3 = _v6b;
            uint _v6c = Memory.Read32(_b6b+4);
            ctx.R4 = _v6c;
            uint _v6d = Memory.Read32(_b6b+8);
            ctx.R5 = _v6d;
            uint _v6e = Memory.Read32(_b6b+12);
            ctx.R6 = _v6e;
            uint _t6e = Memory.Read32(_b6b+16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_b6b, 5, false);
            ctx.R13 = (uint)(_a6b + 20);
            Scheduler.Cycles += CPUTiming.JumpCycles(_t6e, (_t6e & 1u) != 0u);
            // When the popped address differs from the entry return address, the two loop labels
            // are re-entered directly. Any other address in 0x0203C34E..0x0203C39F throws a jump
            // error, and anything outside that range is followed through IndirectJump and
            // TailJump.
            if ((_t6e & ~1u) != restoreCpsrT)
            {
                switch (_t6e & ~1u)
                {
                    case 0x0203C36EU: goto L_203C36E;
                    case 0x0203C37CU: goto L_203C37C;
                }
                if (((uint)(_t6e & ~1u) - 0x0203C34EU) < 82u) { throw Recomp.JumpError("FUN_0203C34C", 0x0203C39EU, _t6e); }
                uint saved_lr_t16 = ctx.R14;
                Recomp.IndirectJump(ctx, _t6e);
                Recomp.TailJump(ctx, saved_lr_t16, restoreCpsrT);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t6e & 0x1u) << 5), 0xFF);
            return;
        }
    }
}
