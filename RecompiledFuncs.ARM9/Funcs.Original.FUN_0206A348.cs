/*
 * Runs a recompiled ARM9 Thumb routine on the guest registers in ctx. It first does up to two
 * guarded one-time setups, then passes the caller's arguments and pointers into a 16-byte stack
 * area through a fixed sequence of calls to other recompiled functions. Each setup tests bit 0 of
 * a word (0x0219E190, then 0x0219E18C); when the bit is clear, FUN_020B2548 and FUN_0201AA80 are
 * called, and then the bit is set so later entries skip that setup. Every call is wrapped in
 * PushActiveCall/PopActiveCall, so an unwind can later re-enter at the label just after that call.
 * The epilogue returns through the popped address and follows it elsewhere when it is not the
 * caller's return address.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in ctx.R0-R3 and are kept in callee registers for the rest of the body:
        /// R0 in R5, R2 in R4 and R3 in R6.
        /// </summary>
        public static void FUN_0206A348(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206A348);

            // Keeps the caller's return address with the Thumb bit cleared, so the epilogue can
            // tell an ordinary return from a popped address that leads somewhere else.
            uint savedEntryBase = ctx.R14 & ~1u;

            // While an unwind is being replayed, this jumps straight to the label after the call
            // whose site matches the pending resume address. That skips the prologue and every
            // earlier step. The first check that succeeds takes its goto, so at most one label is
            // entered.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0206A360)) goto L_0x0206A360;
                if (Recomp.TakePendingResume(0x0206A36A)) goto L_0x0206A36A;
                if (Recomp.TakePendingResume(0x0206A372)) goto L_0x0206A372;
                if (Recomp.TakePendingResume(0x0206A380)) goto L_0x0206A380;
                if (Recomp.TakePendingResume(0x0206A38A)) goto L_0x0206A38A;
                if (Recomp.TakePendingResume(0x0206A392)) goto L_0x0206A392;
                if (Recomp.TakePendingResume(0x0206A39A)) goto L_0x0206A39A;
                if (Recomp.TakePendingResume(0x0206A3B2)) goto L_0x0206A3B2;
                if (Recomp.TakePendingResume(0x0206A3BA)) goto L_0x0206A3BA;
                if (Recomp.TakePendingResume(0x0206A3C0)) goto L_0x0206A3C0;
                if (Recomp.TakePendingResume(0x0206A3C8)) goto L_0x0206A3C8;
                if (Recomp.TakePendingResume(0x0206A3D2)) goto L_0x0206A3D2;
                if (Recomp.TakePendingResume(0x0206A3DC)) goto L_0x0206A3DC;
                if (Recomp.TakePendingResume(0x0206A3E8)) goto L_0x0206A3E8;
                if (Recomp.TakePendingResume(0x0206A3F0)) goto L_0x0206A3F0;
                if (Recomp.TakePendingResume(0x0206A3F6)) goto L_0x0206A3F6;
            }

            // The entry block's fetch cost is added before the event check, so a scheduler event
            // that falls due on entry is handled here.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A340, 9, true);

            Recomp.NoteBlock(ctx, 0x0206A348);
            // Within this function, events are checked only at entry; cycles charged later in the
            // body are only accumulated.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206A348);
            }
            {
                // Emulates a push of R3-R7 and LR: six words are stored upward from SP-24, with LR
                // in the highest slot (SP-4), and then SP is lowered by 24. The epilogue reads
                // them back in the same order.
                uint __baseAddr = ctx.R13 - 6 * 4;
                NTRModern.ARM9.Memory.Write32(__baseAddr + 0, ctx.R3);
                NTRModern.ARM9.Memory.Write32(__baseAddr + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(__baseAddr + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(__baseAddr + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32(__baseAddr + 16, ctx.R7);
                NTRModern.ARM9.Memory.Write32(__baseAddr + 20, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__baseAddr, 6, true);
                ctx.R13 = ctx.R13 - 6 * 4;
            }

            // Reserves 16 bytes of locals. SP+0 and SP+4 are later handed to callees as addresses.
            ctx.R13 = ctx.R13 - 0x10;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A3FC); // wait for load
            // R7 first holds the address of the first guard word. It is reused for the second
            // guard and then for the SP+4 buffer pointer.
            ctx.R7 = 0x0219E190;
            ctx.R5 = ctx.R0;
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R4 = ctx.R2;
            {
                // Copies the fourth argument into R6. Only V is written here; N, Z and C keep
                // their previous values.
                uint op1 = ctx.R3; uint op2 = 0x00000000U; uint result = op1 + op2; ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0; ctx.R6 = result;
            }
            {
                // A left shift by 31 keeps only bit 0 of the guard word, and C receives bit 1 as
                // the last bit shifted out. For example, guard 0x3 gives result 0x80000000, so Z
                // is false and C is true. Guard 0x2 gives 0, so Z is true and the setup runs.
                uint result = ctx.R1 << 31;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = (ctx.R1 & (1U << 1)) != 0;
                ctx.R1 = result;
            }

            // Bit 0 already set means this setup ran on an earlier entry, so it is skipped.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A372, true);
                goto L_0x0206A372;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A340, 3, true); // fold in next block

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A400); // wait for load
            ctx.R0 = 0x0219E194;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2548, true);
            // Each call sets R14 to its return site plus 1 (Thumb) and records the site with
            // PushActiveCall. If an unwind is in progress afterwards and cannot resume at this
            // site, the function returns at once; otherwise execution goes on at the label just
            // after the call.
            ctx.R14 = 0x0206A361;
            Recomp.PushActiveCall(0x0206A360);
            Funcs.FUN_020B2548(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A360)) return;
            L_0x0206A360:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A360, 5, true); // fold in next block

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A400); // wait for load
            ctx.R0 = 0x0219E194;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A404); // wait for load
            // 0x020B2561 is 0x020B2560 with the low Thumb bit set, the same entry that
            // FUN_020B2560 is called at further down. Here it is only passed as a value, not
            // called.
            ctx.R1 = 0x020B2561;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A408); // wait for load
            ctx.R2 = 0x0219E180;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AA80, true);
            ctx.R14 = 0x0206A36B;
            Recomp.PushActiveCall(0x0206A36A);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A36A)) return;
            L_0x0206A36A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A360, 4, true); // fold in next block

            // Rereads the guard word after the calls and ORs in bit 0, keeping its other bits, so
            // the next entry takes the skip branch.
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R7, ctx.R0);
            L_0x0206A372:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A360, 4, true); // fold in next block

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A40C); // wait for load
            // The second guard repeats the same pattern on the word at 0x0219E18C, using block
            // 0x0219E1A0 and third argument 0x0219E174.
            ctx.R7 = 0x0219E18C;
            ctx.R1 = Loads.Word(ctx.R7);
            {
                uint result = ctx.R1 << 31;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = (ctx.R1 & (1U << 1)) != 0;
                ctx.R1 = result;
            }

            // Bit 0 set skips the second setup as well.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A392, true);
                goto L_0x0206A392;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A360, 3, true); // fold in next block

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A410); // wait for load
            ctx.R0 = 0x0219E1A0;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2548, true);
            ctx.R14 = 0x0206A381;
            Recomp.PushActiveCall(0x0206A380);
            Funcs.FUN_020B2548(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A380)) return;
            L_0x0206A380:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A380, 5, true); // fold in next block

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A410); // wait for load
            ctx.R0 = 0x0219E1A0;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A404); // wait for load
            ctx.R1 = 0x020B2561;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A414); // wait for load
            ctx.R2 = 0x0219E174;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AA80, true);
            ctx.R14 = 0x0206A38B;
            Recomp.PushActiveCall(0x0206A38A);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A38A)) return;
            L_0x0206A38A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A380, 4, true); // fold in next block

            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R7, ctx.R0);
            L_0x0206A392:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A380, 4, true); // fold in next block

            // FUN_02019D10 gets R0 = SP (start of the local area) and R1 = 1. Its returned R0 is
            // then read as a byte address.
            ctx.R0 = ctx.R13;
            {
                uint result = 1u;
                ctx.N = (int)result < 0; ctx.Z = result == 0u; ctx.R1 = result;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10, true);
            ctx.R14 = 0x0206A39B;
            Recomp.PushActiveCall(0x0206A39A);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A39A)) return;
            L_0x0206A39A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A380, 3, true) + CPUTiming.FetchCycles(0x0206A3A0, 9, true); // fold in next block

            ctx.R1 = ctx.R0;
            ctx.R2 = ctx.R13;
            // R7 = SP+4 is kept across the next three calls: it is R0 for FUN_0206A424, R1 for
            // FUN_020B266C and R0 for FUN_020B2560.
            ctx.R7 = ctx.R13 + 4;
            // Reads one byte from the pointer returned by FUN_02019D10.
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1);
            ctx.R2 = ctx.R2 - 4;
            ctx.R0 = ctx.R7;
            // The byte is stored at SP-4, just under the local area, and the whole word at that
            // address is loaded back as R1. The other three bytes of R1 are whatever that word
            // already held.
            NTRModern.ARM9.Memory.Write8(ctx.R2, (byte)ctx.R1);
            ctx.R1 = Loads.Word(ctx.R2);
            ctx.R2 = ctx.R4;
            {
                // R3 gets the caller's fourth argument back and R2 its third, so FUN_0206A424
                // receives (SP+4, the reloaded word, arg2, arg3).
                uint op1 = ctx.R6; uint op2 = 0x00000000U; uint result = op1 + op2; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < op1; ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0; ctx.R3 = result;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A424, true);
            ctx.R14 = 0x0206A3B3;
            Recomp.PushActiveCall(0x0206A3B2);
            Funcs.FUN_0206A424(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A3B2)) return;
            L_0x0206A3B2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A3A0, 4, true); // fold in next block

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A410); // wait for load
            // FUN_020B266C gets the second setup block and the SP+4 buffer.
            ctx.R0 = 0x0219E1A0;
            {
                uint op1 = ctx.R7; uint op2 = 0x00000000U; uint result = op1 + op2; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < op1; ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0; ctx.R1 = result;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B266C, true);
            ctx.R14 = 0x0206A3BB;
            Recomp.PushActiveCall(0x0206A3BA);
            Funcs.FUN_020B266C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A3BA)) return;
            L_0x0206A3BA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A3A0, 3, true); // fold in next block

            {
                // FUN_020B2560 is called on the SP+4 buffer alone.
                uint op1 = ctx.R7; uint op2 = 0x00000000U; uint result = op1 + op2; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < op1; ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0; ctx.R0 = result;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x0206A3C1;
            Recomp.PushActiveCall(0x0206A3C0);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A3C0)) return;
            L_0x0206A3C0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A3C0, 4, true); // fold in next block

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A400); // wait for load
            // FUN_020B27A8 gets the first setup block and the caller's fourth argument.
            ctx.R0 = 0x0219E194;
            {
                uint op1 = ctx.R6; uint op2 = 0x00000000U; uint result = op1 + op2; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < op1; ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0; ctx.R1 = result;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B27A8, true);
            ctx.R14 = 0x0206A3C9;
            Recomp.PushActiveCall(0x0206A3C8);
            Funcs.FUN_020B27A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A3C8)) return;
            L_0x0206A3C8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A3C0, 5, true); // fold in next block

            {
                // The caller's third argument becomes R0 for FUN_020A5368, with R1 = 2. Only C and
                // V are written here; N and Z come from the next step.
                uint op1 = ctx.R4; uint op2 = 0x00000000U; uint result = op1 + op2; ctx.C = result < op1; ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0; ctx.R0 = result;
            }
            ctx.R1 = 2;
            {
                // R4 is set to 2 here and read again later as the base of R1 = R4 - 3.
                uint result = 2u;
                ctx.N = (int)result < 0; ctx.Z = result == 0u; ctx.R4 = result;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368, true);
            ctx.R14 = 0x0206A3D3;
            Recomp.PushActiveCall(0x0206A3D2);
            Funcs.FUN_020A5368(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A3D2)) return;
            L_0x0206A3D2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A3C0, 5, true); // fold in next block

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A418); // wait for load
            ctx.R0 = 0x0210B15C;
            // Writes 0x0210B15C into the first word at the caller's R0. The address four bytes
            // past it is then passed to FUN_020A5B54.
            NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
            {
                uint op1 = ctx.R5; uint op2 = 0x00000004U; uint result = op1 + op2; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < op1; ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0; ctx.R0 = result;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B54, true);
            ctx.R14 = 0x0206A3DD;
            Recomp.PushActiveCall(0x0206A3DC);
            Funcs.FUN_020A5B54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A3DC)) return;
            L_0x0206A3DC:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206A3C0, 2, true) + CPUTiming.FetchCycles(0x0206A3E0, 4, true); // fold in next block

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A41C); // wait for load
            // R6 holds 0x021A77F0 so that the word there can be read twice: as R0 for FUN_020A5B2C
            // and again, after another call, for FUN_020A539C.
            ctx.R6 = 0x021A77F0;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206A420); // wait for load
            ctx.R3 = 0x0219E1A4;
            ctx.R0 = Loads.Word(ctx.R6);

            // Acts as a load-multiple with writeback: two consecutive words from 0x0219E1A4 go
            // into R1 and R2, and R3 advances by 8 to 0x0219E1AC, which is left as the fourth
            // argument.
            ctx.R1 = NTRModern.ARM9.Memory.Read32(ctx.R3);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(ctx.R3 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R3, 2, false);
            ctx.R3 = ctx.R3 + 8;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B2C, true);
            ctx.R14 = 0x0206A3E9;
            Recomp.PushActiveCall(0x0206A3E8);
            Funcs.FUN_020A5B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A3E8)) return;
            L_0x0206A3E8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A3E0, 4, true); // fold in next block

            // FUN_020B27A8 is called a second time, now on the caller's R0 instead of the first
            // setup block.
            ctx.R0 = ctx.R5;
            {
                // With R4 still holding the 2 loaded above, 2 - 3 wraps to 0xFFFFFFFF, so -1 is
                // passed as R1.
                uint op1 = ctx.R4; uint op2 = 0x00000003U; uint result = op1 - op2; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = op1 >= op2; ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0; ctx.R1 = result;
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B27A8, true);
            ctx.R14 = 0x0206A3F1;
            Recomp.PushActiveCall(0x0206A3F0);
            Funcs.FUN_020B27A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A3F0)) return;
            L_0x0206A3F0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0206A3E0, 3, true); // fold in next block

            // Rereads the word at 0x021A77F0 rather than reusing the earlier R0, because calls
            // have run since that first read.
            ctx.R0 = Loads.Word(ctx.R6);

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A539C, true);
            ctx.R14 = 0x0206A3F7;
            Recomp.PushActiveCall(0x0206A3F6);
            Funcs.FUN_020A539C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206A3F6)) return;
            L_0x0206A3F6:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206A3E0, 2, true); // fold in next block

            // Releases the 16-byte local area, so SP points at the saved registers again.
            ctx.R13 = ctx.R13 + 0x10;

            // Restores R3-R7 from the prologue's slots in the same order and takes the saved LR as
            // the return address, then drops the 24 bytes.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx.R13);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 16);
            uint __popAddr = NTRModern.ARM9.Memory.Read32(ctx.R13 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);
            ctx.R13 = ctx.R13 + 6 * 4;
            // The low bit of the popped address selects Thumb, both for the jump cost and for the
            // mode restored at the end.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__popAddr, (__popAddr & 1) != 0);
            // A popped address equal to the entry LR (Thumb bit ignored) is an ordinary return and
            // goes straight to the mode restore.
            if ((__popAddr & ~1u) != savedEntryBase)
            {
                // external return
                switch (__popAddr & ~1u)
                {
                    // Popped addresses that land on one of these two labels resume inside this
                    // function instead of leaving it.
                    case 0x0206A372: goto L_0x0206A372;
                    case 0x0206A392: goto L_0x0206A392;
                }
                // Any other target inside the function's own range has no label to resume at, so
                // it is reported as a jump error raised at the pop site 0x0206A3F8.
                if ((__popAddr & ~1u) >= 0x0206A34A && (__popAddr & ~1u) < 0x0206A424) throw Recomp.JumpError("FUN_0206A348", 0x0206A3F8, __popAddr);

                // LR is captured before IndirectJump, so TailJump still receives the value it held
                // at this point.
                uint __r14 = ctx.R14;

                // Runs the code at the popped address as an indirect branch. TailJump is then
                // given the captured LR and the entry return base.
                Recomp.IndirectJump(ctx, __popAddr);

                // tail return
                Recomp.TailJump(ctx, __r14, savedEntryBase);
            }
            // restore mode
            ctx.WriteCPSR((ctx.CPSR & ~0b100000u) | ((__popAddr & 1u) << 5), 0xFF);
        }
    }
}
