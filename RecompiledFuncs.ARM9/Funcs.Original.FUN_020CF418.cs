/*
 * Sets up a structure at R0 from the R1 to R3 arguments and two words on the stack, then runs
 * several routines on its part at R0+4. It stores 0x02112964 at R0 and lets FUN_020CF3D0
 * initialise R0+4 through R0+12. It records the first stack word at +16, the R2 argument at +20
 * and the R3 argument at +24. FUN_02058558 is then called on R0+4 with the R1 argument, and
 * FUN_02059D88 on the word at +16. Depending on a value FUN_02059D88 returns and on the second
 * stack word, FUN_020B4088 and FUN_020CF3E0 may then run on R0+4. R5 holds the base throughout and
 * is returned in R0.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CF418(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CF418u);
            var tailLR = ctx.R14 & 0xFFFFFFFEu;
            // There are five resume points, one after each BL, and each skips the push. Each one
            // relies on the 24-byte frame still being on the guest stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CF42Cu)) goto L_020CF42C;
                if (Recomp.TakePendingResume(0x020CF43Cu)) goto L_020CF43C;
                if (Recomp.TakePendingResume(0x020CF442u)) goto L_020CF442;
                if (Recomp.TakePendingResume(0x020CF44Eu)) goto L_020CF44E;
                if (Recomp.TakePendingResume(0x020CF45Eu)) goto L_020CF45E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF400u, 4, true) + CPUTiming.FetchCycles(0x020CF420u, 6, true);
            Recomp.NoteBlock(ctx, 0x020CF418u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF418u);
            uint _t0 = ctx.R13; // PUSH R3-R7, LR
            uint _t1 = _t0 - 24u;
            Memory.Write32(_t1 + 0u, ctx.R3);
            Memory.Write32(_t1 + 4u, ctx.R4);
            Memory.Write32(_t1 + 8u, ctx.R5);
            Memory.Write32(_t1 + 12u, ctx.R6);
            Memory.Write32(_t1 + 16u, ctx.R7);
            Memory.Write32(_t1 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1, 6, true);
            ctx.R13 = _t0 - 24u;
            // The base and the R1, R2 and R3 arguments move into R5, R7, R4 and R6, which were
            // pushed above. The calls below overwrite R0 to R3.
            ctx.R5 = ctx.R0; // ADDS R5, R0, #0 (setflags)
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF464u);
            ctx.R0 = 0x02112964u; // LDR  R0, [PC, #0x44]
            ctx.R7 = ctx.R1; // ADDS R7, R1, #0 (setflags)
            Memory.Write32(ctx.R5, ctx.R0); // STR  R0, [R5, #0]
            ctx.R0 = ctx.R5 + 4u; // ADDS R0, R5, #0x4 (keepflags)
            ctx.R4 = ctx.R2; // ADDS R4, R2, #0 (setflags)
            uint _t2 = ctx.R3; // ADDS R6, R3, #0 (setflags)
            uint _t3 = 0u;
            uint _t4 = _t2 + _t3;
            ctx.N = (int)_t4 < 0; ctx.Z = _t4 == 0;
            ctx.C = _t4 < _t2; ctx.V = (int)((_t2 ^ _t4) & (_t3 ^ _t4)) < 0;
            ctx.R6 = _t4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3D0u, true); // BL FUN_020cf3d0
            ctx.R14 = 0x020CF42Du;
            Recomp.PushActiveCall(0x020CF42Cu);
            // FUN_020CF3D0 zeroes the words at base+8 and base+12 and stores its own constant at
            // base+4.
            Funcs.FUN_020CF3D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF42Cu)) return;
        L_020CF42C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF420u, 8, true);
            // After the 24-byte push, SP+24 is the first word the caller left on the stack and
            // SP+28 is the second.
            ctx.R0 = Loads.Word(ctx.R13 + 24u); // LDR  R0, [SP, #0x18]
            ctx.R1 = ctx.R7; // MOV  R1, R7
            Memory.Write32(ctx.R5 + 16u, ctx.R0); // STR R0, [R5, #0x10]
            uint _t5 = ctx.R5; // ADDS R0, R5, #4 (setflags)
            uint _t6 = 4u;
            uint _t7 = _t5 + _t6;
            ctx.N = (int)_t7 < 0; ctx.Z = _t7 == 0;
            ctx.C = _t7 < _t5; ctx.V = (int)((_t5 ^ _t7) & (_t6 ^ _t7)) < 0;
            ctx.R0 = _t7;
            Memory.Write32(ctx.R5 + 20u, ctx.R4); // STR R4, [R5, #0x14]
            Memory.Write32(ctx.R5 + 24u, ctx.R6); // STR R6, [R5, #0x18]
            // FUN_02058558 gets R0 = base+4 and R1 = the R1 argument that was kept in R7.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058558u, true); // BL FUN_02058558
            ctx.R14 = 0x020CF43Du;
            Recomp.PushActiveCall(0x020CF43Cu);
            Funcs.FUN_02058558(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF43Cu)) return;
        L_020CF43C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF420u, 2, true) + CPUTiming.FetchCycles(0x020CF440u, 1, true);
            // FUN_02059D88 is passed the first stack word, which was stored at base+16 above.
            ctx.R0 = Loads.Word(ctx.R5 + 16u); // LDR R0, [R5, #0x10]
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059D88u, true); // BL FUN_02059d88
            ctx.R14 = 0x020CF443u;
            Recomp.PushActiveCall(0x020CF442u);
            Funcs.FUN_02059D88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF442u)) return;
        L_020CF442:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF440u, 3, true);
            // This reads the 16-bit value at offset 20 of whatever FUN_02059D88 returned in R0.
            // Zero skips the next call; a non-zero value is passed on to FUN_020B4088 in R1.
            ctx.R1 = Loads.Halfword(ctx.R0 + 20u); // LDRH R1, [R0, #0x14]
            uint _t8 = ctx.R1; // ANDS R1, R1, R1 (setflags)
            ctx.Z = _t8 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF44Eu, true); // BEQ LAB_020cf44e
                goto L_020CF44E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF440u, 3, true);
            uint _t9 = ctx.R5; // ADDS R0, R5, #4 (setflags)
            uint _t10 = 4u;
            uint _t11 = _t9 + _t10;
            ctx.N = (int)_t11 < 0; ctx.Z = _t11 == 0;
            ctx.C = _t11 < _t9; ctx.V = (int)((_t9 ^ _t11) & (_t10 ^ _t11)) < 0;
            ctx.R0 = _t11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4088u, true); // BL FUN_020b4088
            ctx.R14 = 0x020CF44Fu;
            Recomp.PushActiveCall(0x020CF44Eu);
            Funcs.FUN_020B4088(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF44Eu)) return;
        L_020CF44E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF440u, 3, true);
            // This is the second stack word; zero skips the table update in FUN_020CF3E0.
            ctx.R1 = Loads.Word(ctx.R13 + 28u); // LDR  R1, [SP, #0x1c]
            uint _t12 = ctx.R1; // ADDS R1, R1, #0 (setflags)
            ctx.Z = _t12 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF45Eu, true); // BEQ LAB_020cf45e
                goto L_020CF45E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF440u, 5, true);
            // LSLS and then LSRS by 16 keep only the low half, so 0x00012345 becomes 0x2345. That
            // value is the nibble increment FUN_020CF3E0 adds to each entry.
            ctx.R1 = ctx.R1 << 16; // LSLS R1, R1, #0x10 (setflags)
            uint _t13 = ctx.R5; // ADDS R0, R5, #4 (setflags)
            uint _t14 = 4u;
            uint _t15 = _t13 + _t14;
            // Only V comes from this add. N, Z and C are overwritten by the LSRS below, whose
            // carry is bit 15 of the shifted R1, and that bit is always clear after the left
            // shift.
            ctx.V = (int)((_t13 ^ _t15) & (_t14 ^ _t15)) < 0;
            ctx.R0 = _t15;
            uint _t16 = ctx.R1 >> 16; // LSRS R1, R1, #0x10 (setflags)
            ctx.N = (int)_t16 < 0; ctx.Z = _t16 == 0;
            ctx.C = (ctx.R1 & 0x8000u) != 0;
            ctx.R1 = _t16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3E0u, true); // BL FUN_020cf3e0
            ctx.R14 = 0x020CF45Fu;
            Recomp.PushActiveCall(0x020CF45Eu);
            // FUN_020CF3E0 reads the word at base+12, which is its own R0+8, as the pointer to the
            // entry table.
            Funcs.FUN_020CF3E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF45Eu)) return;
        L_020CF45E:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CF440u, 1, true) + CPUTiming.FetchCycles(0x020CF460u, 1, true);
                // The base is returned in R0; adding zero leaves C and V false.
                uint _t17 = ctx.R5; // ADDS R0, R5, #0 (setflags)
                uint _t18 = 0u;
                uint _t19 = _t17 + _t18;
                ctx.N = (int)_t19 < 0; ctx.Z = _t19 == 0;
                ctx.C = _t19 < _t17; ctx.V = (int)((_t17 ^ _t19) & (_t18 ^ _t19)) < 0;
                ctx.R0 = _t19;
                uint _t20 = ctx.R13;
                uint _t21 = _t20;
                ctx.R3 = Memory.Read32(_t21 + 0u);
                ctx.R4 = Memory.Read32(_t21 + 4u);
                ctx.R5 = Memory.Read32(_t21 + 8u);
                ctx.R6 = Memory.Read32(_t21 + 12u);
                ctx.R7 = Memory.Read32(_t21 + 16u);
                uint _t22 = Memory.Read32(_t21 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t21, 6, false);
                ctx.R13 = _t20 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t22, (_t22 & 1) != 0); // BX LR
                if ((_t22 & ~1u) != tailLR)
                {
                    // A popped LR at either of the last two resume labels re-enters that block.
                    // Any other address from 0x020CF41A through 0x020CF467 raises a jump error.
                    if ((_t22 & ~1u) == 0x020CF44Eu) goto L_020CF44E;
                    if ((_t22 & ~1u) == 0x020CF45Eu) goto L_020CF45E;
                    if ((_t22 & ~1u) - 0x020CF41Au < 78u)
                        throw Recomp.JumpError("FUN_020CF418", 0x020CF460u, _t22);
                    var _ret = ctx.R14;
                    Recomp.IndirectJump(ctx, _t22);
                    Recomp.TailJump(ctx, _ret, tailLR);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t22 & 1) << 5), 0xFF);
        }
    }
}
