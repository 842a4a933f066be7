/*
 * Runs the guest routine at 0x02280C38 on the context's registers and emulated memory. It fills a
 * local buffer through FUN_0200FBC4 and passes that buffer to FUN_020234A0. It then stores that
 * call's R0 into a table reached through the word at offset 156 of an entry, picked from the array
 * at R0 by the index in R2, and hands the neighbouring table slot to FUN_0202E928. Cycle costs go
 * to Scheduler.Cycles throughout, and each call is bracketed by PushActiveCall and PopActiveCall
 * so an unwinding run can either stop or resume after it. Six registers are saved on entry and
 * restored on exit, with a 48-byte local area between.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x02280C38 (36179000) calls unresolved lib target   : 0x0200FBC4 (33618884)
        // 0x02280C38 (36179000) calls unresolved lib target   : 0x020234A0 (33698976)
        // 0x02280C38 (36179000) calls unresolved lib target   : 0x0202E928 (33745192)
        public static void OV3_FUN_02280C38(RecompContext ctx)
        {
            Recomp.NoteEntry(36179000);
            // The caller's return address with bit 0, the Thumb flag, cleared; the epilogue
            // compares the popped return address against it to decide whether this is a plain
            // return.
            uint source_function_19 = (ctx.R14 & 0xFFFFFFFE);
            // When a resume is pending for one of the three call-return points, control jumps
            // straight to the code after that call, skipping the prologue and earlier calls and
            // reading the frame at R13 as it stands.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(36179022))
                    goto resume_0x02280C5C;
                if (Recomp.TakePendingResume(36179052))
                    goto resume_0x02280C7C;
                if (Recomp.TakePendingResume(36179080))
                    goto resume_0x02280C98;
            }
            Scheduler.Cycles += (CPUTiming.FetchCycles(36178976, 4, /*s32*/ true) + CPUTiming.FetchCycles(36179008, 7, /*s32*/ true));
            Recomp.NoteBlock(ctx, 36179000);
            // Pending scheduler events run before any of the routine's work once accumulated
            // cycles reach NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 36179000);
            // Pushes R3 to R7 and R14 as six words below R13, lowest address first, so the
            // epilogue pops them in the same order.
            uint ptr_20 = ctx.R13;
            uint ptr_21 = (ptr_20 - 24);
            Memory.Write32(ptr_21, ctx.R3);
            Memory.Write32(ptr_21 + 4, ctx.R4);
            Memory.Write32(ptr_21 + 8, ctx.R5);
            Memory.Write32(ptr_21 + 12, ctx.R6);
            Memory.Write32(ptr_21 + 16, ctx.R7);
            Memory.Write32(ptr_21 + 20, ctx.R14);
            Scheduler.Cycles += (-CPUTiming.SequentialSaving(ptr_21, /*n*/ 6, /*s32*/ true));
            ctx.R13 = (ptr_20 - 24);
            // A further 48 bytes of locals hold the incoming R1 at [SP], the incoming R3 at
            // [SP+4], the scaled index at [SP+8], and a buffer from [SP+12]. With 72 bytes below
            // the entry stack pointer, SP+72 and SP+76 are the first and second stack-passed
            // arguments.
            ctx.R13 = (ctx.R13 - 48);
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R4 = ctx.R2;
            uint op1_74 = ctx.R0;
            uint op2_67 = 0;
            // Adding zero only copies R0 into R6 while setting N and Z from it and clearing C and
            // V.
            uint result_127 = (op1_74 + op2_67);
            ctx.N = (/*s32*/(int)(result_127)) < 0;
            ctx.Z = result_127 == 0;
            ctx.C = result_127 < op1_74;
            ctx.V = (/*s32*/(int)((((op1_74) ^ (result_127)) & ((op2_67) ^ (result_127))))) < 0;
            ctx.R6 = (uint)(result_127);
            Scheduler.Cycles += (CPUTiming.ReadWordCycles(36179084));
            ctx.R1 = 36185398;
            // FUN_0200FBC4 receives the buffer at SP+12 in R0, the constant in R1 and the second
            // stack argument in R2.
            ctx.R2 = (Loads.Word((ctx.R13 + 76) + (0)));
            ctx.R0 = (ctx.R13 + 12);
            Memory.Write32(ctx.R13 + 4, ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884, /*link*/ true);
            // R14 gets the return point with bit 0 set, so the callee's return goes back to Thumb
            // code.
            ctx.R14 = 36179023 | 1u;
            Recomp.PushActiveCall(36179022);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            // If the call is unwinding and this point cannot take the resume, the routine returns
            // at once without restoring its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179022))
                return;
            resume_0x02280C5C:
            Scheduler.Cycles += (CPUTiming.FetchCycles(36179008, 9, /*s32*/ true) + CPUTiming.FetchCycles(36179040, 6, /*s32*/ true));
            // The index times 4 is kept at SP+8 so the entry address can be recomputed after the
            // next call.
            ctx.R0 = (ctx.R4 << 2);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = (Loads.Word((ctx.R6 + ctx.R0) + (0)));
            ctx.R1 = (ctx.R13 + 12);
            uint op1_75 = ctx.R0;
            uint op2_68 = 156;
            uint result_128 = (op1_75 + op2_68);
            ctx.V = (/*s32*/(int)((((op1_75) ^ (result_128)) & ((op2_68) ^ (result_128))))) < 0;
            ctx.R0 = (uint)(result_128);
            // R7 holds the word at offset 156 of the selected entry; its target is read again
            // after FUN_020234A0 returns.
            ctx.R7 = (Loads.Word((ctx.R0 - 0) + (0)));
            ctx.R0 = (Loads.Word((ctx.R13 + 72) + (0)));
            ctx.R2 = 1;
            // The first stack argument times 8 and the incoming R3 times 4 (below) become byte
            // offsets into the table; that shift's carry flag takes bit 30 of R3.
            ctx.R5 = (ctx.R0 << 3);
            ctx.R0 = (Loads.Word((ctx.R13 + 4) + (0)));
            ctx.R3 = 0;
            uint result_130 = (ctx.R0 << 2);
            ctx.N = (/*s32*/(int)(result_130)) < 0;
            ctx.Z = result_130 == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R4 = result_130;
            // FUN_020234A0 gets the incoming R1, the buffer, 1 and 0 in R0 to R3.
            ctx.R0 = (Loads.Word((ctx.R13) + (0)));
            Scheduler.Cycles += CPUTiming.JumpCycles(33698976, /*link*/ true);
            ctx.R14 = 36179053 | 1u;
            Recomp.PushActiveCall(36179052);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179052))
                return;
            resume_0x02280C7C:
            Scheduler.Cycles += (CPUTiming.FetchCycles(36179040, 10, /*s32*/ true) + CPUTiming.FetchCycles(36179072, 4, /*s32*/ true));
            // Stores the returned R0 at [R7] + R4 + R5 + 8; for example, R3 = 2 and a first stack
            // argument of 3 give offset 8 + 8 + 24 = 40.
            ctx.R1 = (Loads.Word((ctx.R7 - 0) + (0)));
            ctx.R1 = ((ctx.R1 + ctx.R4));
            ctx.R1 = ((ctx.R1 + ctx.R5));
            Memory.Write32(ctx.R1 + 8, ctx.R0);
            // Walks again from the entry through offset 156 and two loads to reach the table base,
            // then adds the same offsets plus 4, so FUN_0202E928 gets the slot 4 bytes below the
            // one just written.
            ctx.R0 = (Loads.Word((ctx.R13 + 8) + (0)));
            ctx.R0 = (Loads.Word((ctx.R6 + ctx.R0) + (0)));
            ctx.R0 = ((ctx.R0 + 156));
            ctx.R0 = (Loads.Word((ctx.R0 - 0) + (0)));
            ctx.R0 = (Loads.Word((ctx.R0 - 0) + (0)));
            ctx.R0 = ((ctx.R0 + ctx.R4));
            ctx.R0 = ((ctx.R0 + 4));
            uint op1_76 = ctx.R0;
            uint op2_69 = ctx.R5;
            uint result_129 = (op1_76 + op2_69);
            ctx.N = (/*s32*/(int)(result_129)) < 0;
            ctx.Z = result_129 == 0;
            ctx.C = result_129 < op1_76;
            ctx.V = (/*s32*/(int)((((op1_76) ^ (result_129)) & ((op2_69) ^ (result_129))))) < 0;
            ctx.R0 = (uint)(result_129);
            Scheduler.Cycles += CPUTiming.JumpCycles(33745192, /*link*/ true);
            ctx.R14 = 36179081 | 1u;
            Recomp.PushActiveCall(36179080);
            Funcs.FUN_0202E928(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36179080))
                return;
            resume_0x02280C98:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(36179072, 2, /*s32*/ true));
            // Drops the 48-byte local area, then pops the six saved words; the saved R14 comes
            // back as val_15 rather than into a register.
            ctx.R13 = (ctx.R13 + 48);
            uint ptr_22 = ctx.R13;
            uint ptr_23 = ptr_22;
            ctx.R3 = Memory.Read32(ptr_23);
            ctx.R4 = Memory.Read32((ptr_23 + 4));
            ctx.R5 = Memory.Read32((ptr_23 + 8));
            ctx.R6 = Memory.Read32((ptr_23 + 12));
            ctx.R7 = Memory.Read32((ptr_23 + 16));
            uint val_15 = Memory.Read32((ptr_23 + 20));
            Scheduler.Cycles += (-CPUTiming.SequentialSaving(ptr_23, /*n*/ 6, false));
            ctx.R13 = (ptr_22 + 24);
            Scheduler.Cycles += (CPUTiming.JumpCycles(val_15, /*link*/ (val_15 & 0b01) != 0));
            // A popped address that differs from the entry return address means a jump elsewhere:
            // one landing inside this routine's own address range throws, and any other goes
            // through IndirectJump and TailJump.
            if ((val_15 & 0xFFFFFFFE) != source_function_19)
            {
                if ((val_15 & 0xFFFFFFFE) is >= 36179002 and <= 36179087)
                    throw Recomp.JumpError("OV3_FUN_02280C38", 36179082, val_15);
                uint source_function_74 = ctx.R14;
                Recomp.IndirectJump(ctx, val_15);
                Recomp.TailJump(ctx, source_function_74, source_function_19);
            }
            // 4294967263 is 0xFFFFFFDF. This clears CPSR bit 5, the Thumb state bit, then sets it
            // from bit 0 of the popped return address.
            ulong op1_72 = ctx.CPSR;
            ulong op2_70 = 4294967263;
            ulong result_131 = (op1_72 & op2_70);
            ulong op3_50 = (ulong)((val_15 & 0b01) << 5);
            ulong result_132 = (result_131 | op3_50);
            ctx.WriteCPSR((uint)result_132, 0xFF);
            return;
        }
    }
}
