/*
 * Runs one ARM routine on an object pointer passed in R0. It clears bit 2 of the word at offset
 * 0x1A0 and calls a function found through the object's first word. It then checks the fields at
 * offsets 0x194, 0x198 and 0x94. When a field is nonzero, it is passed to FUN_02026CE8 (the first
 * two) or FUN_0202F410 (the last) and then zeroed. R5 keeps the object pointer throughout, since
 * R3–R5 and R14 are pushed on the emulated stack at entry and popped at the end. Each call is
 * followed by an unwind check, and the resume table at entry lets execution reenter at the labels
 * it lists.
 */
using static LibRecomp.ARM9.Loads;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202FAE4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x202FAE4);
            // Caller's return target with the Thumb bit cleared; the closing switch compares the
            // popped return address with it to pick a plain return.
            uint exit = ctx.R14 & ~1u;
            // When a resume is pending, the prologue is skipped and control jumps directly to the
            // label that matches the pending address.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x202fafa)) goto label_0202fafa;
                if (Recomp.TakePendingResume(0x202fb08)) goto label_0202fb08;
                if (Recomp.TakePendingResume(0x202fb0e)) goto label_0202fb0e;
                if (Recomp.TakePendingResume(0x202fb1c)) goto label_0202fb1c;
                if (Recomp.TakePendingResume(0x202fb20)) goto label_0202fb20;
                if (Recomp.TakePendingResume(0x202fb2e)) goto label_0202fb2e;
                if (Recomp.TakePendingResume(0x202fb34)) goto label_0202fb34;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202fae0, 11, true);
            Recomp.NoteBlock(ctx, 0x202fae4u);
            // Pending scheduler events run once the cycle counter reaches the next event time,
            // before any guest register or memory is changed.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x202fae4);
            }
            // Pushes R3, R4, R5 and R14 with the lowest register at the lowest address, matching
            // the pop order at label_0202fb34; SP ends 16 bytes lower.
            uint addr_0x202fae4_1 = ctx.R13;
            uint addr_0x202fae4_0 = addr_0x202fae4_1 - 0x10;
            Memory.Write32(addr_0x202fae4_0, ctx.R3);
            Memory.Write32(addr_0x202fae4_0 + 4, ctx.R4);
            Memory.Write32(addr_0x202fae4_0 + 8, ctx.R5);
            Memory.Write32(addr_0x202fae4_0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x202fae4_0, 4, true); // stmdb r13!,{{r3-r5,r14}}
            ctx.R13 = addr_0x202fae4_1 - 0x10;
            ctx.R4 = 0x1a;
            uint op1_0x202fae4 = ctx.R0;
            uint op2_0x202fae4 = 0u;
            // R5 = R0 + 0; only V is computed, and it is always false when zero is added.
            uint res_0x202fae4 = op1_0x202fae4 + op2_0x202fae4;
            ctx.V = (((op1_0x202fae4 ^ res_0x202fae4) & (op2_0x202fae4 ^ res_0x202fae4)) & 0x80000000u) != 0;
            ctx.R5 = res_0x202fae4;
            // R4 becomes 0x1A << 4 = 0x1A0; C takes bit 28 of the old value, the last bit shifted
            // out, which is 0 for 0x1A.
            uint op2_0x202fb02 = ctx.R4 << 4;
            ctx.C = ((ctx.R4 & 0x10000000) != 0);
            ctx.R4 = op2_0x202fb02;
            ctx.R2 = Word(ctx.R5 + ctx.R4);
            ctx.R1 = 4u;
            // Clears bit 2 of the word at R5+0x1A0 and writes it back, e.g. 0x0000000F becomes
            // 0x0000000B; N and Z describe the cleared value.
            uint res_0x202fb02 = ctx.R2 & ~ctx.R1;
            ctx.N = ((res_0x202fb02) & 0x80000000u) != 0;
            ctx.Z = res_0x202fb02 == 0;
            ctx.R2 = res_0x202fb02;
            Memory.Write32(ctx.R5 + ctx.R4, ctx.R2);
            // Two dependent loads: the object's first word, then the word 24 bytes into what it
            // points to, which becomes the call target.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 24);
            uint addr_0x202fb02 = ctx.R1;
            // LR carries the return address with bit 0 set; bit 0 of the target is passed to
            // JumpCycles for the timing.
            ctx.R14 = 0x202fafb;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr_0x202fb02, (addr_0x202fb02 & 1) != 0);
            ctx.R14 = 0x202fafb;
            Recomp.LookupFunc(addr_0x202fb02)(ctx); // blx r1
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202fafa))
                return;
label_0202fafa:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202fae0, 3, true) + CPUTiming.FetchCycles(0x202fb00, 2, true);
            // R0 = R4 - 0xC = 0x194, so this reads the field at R5+0x194; R4 itself stays 0x1A0
            // until label_0202fb08 subtracts 12 for the store.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 0xc;
            ctx.R0 = Word(ctx.R5 + ctx.R0);
            uint op1_0x202fb10 = ctx.R0;
            uint op2_0x202fb10 = 0u;
            uint res_0x202fb10 = op1_0x202fb10 - op2_0x202fb10;
            ctx.N = ((res_0x202fb10) & 0x80000000u) != 0;
            ctx.Z = res_0x202fb10 == 0;
            ctx.C = (op1_0x202fb10 >= op2_0x202fb10);
            ctx.V = (((op1_0x202fb10 ^ op2_0x202fb10) & (op1_0x202fb10 ^ res_0x202fb10)) & 0x80000000u) != 0;
            // A zero field skips both the call and the store that clears it.
            if (ctx.Z) // beq
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202fb0e, true);
                goto label_0202fb0e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202fb00, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026ce8, true);
            ctx.R14 = 0x202fb09;
            Recomp.PushActiveCall(0x202fb08);
            // The field's value is the argument, passed in R0.
            FUN_02026CE8(ctx); // bl 0x2026ce8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202fb08))
                return;
label_0202fb08:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202fb00, 3, true); // mov r0,0x0
            ctx.R0 = 0u;
            ctx.R4 = ctx.R4 - 12; // sub r4,r4,0xc
            Memory.Write32(ctx.R5 + ctx.R4, ctx.R0);
label_0202fb0e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202fb00, 5, true);
            // R4 = 0x66 << 2 = 0x198; it is reset here because the path through label_0202fb08
            // leaves R4 at 0x194 and the beq path leaves it at 0x1A0.
            ctx.R4 = 0x66;
            ctx.R4 = ctx.R4 << 2;
            ctx.R0 = Word(ctx.R5 + ctx.R4);
            uint op1_0x202fb24 = ctx.R0;
            uint op2_0x202fb24 = 0u;
            uint res_0x202fb24 = op1_0x202fb24 - op2_0x202fb24;
            ctx.N = ((res_0x202fb24) & 0x80000000u) != 0;
            ctx.Z = res_0x202fb24 == 0;
            ctx.C = (op1_0x202fb24 >= op2_0x202fb24);
            ctx.V = (((op1_0x202fb24 ^ op2_0x202fb24) & (op1_0x202fb24 ^ res_0x202fb24)) & 0x80000000u) != 0;
            if (ctx.Z) // beq
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202fb20, true);
                goto label_0202fb20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202fb00, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026ce8, true);
            ctx.R14 = 0x202fb1d;
            Recomp.PushActiveCall(0x202fb1c);
            FUN_02026CE8(ctx); // bl 0x2026ce8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202fb1c))
                return;
label_0202fb1c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202fb00, 2, true); // mov r0,0x0
            ctx.R0 = 0u;
            Memory.Write32(ctx.R5 + ctx.R4, ctx.R0);
label_0202fb20:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202fb20, 5, true); // ldr r0,[r5,0x94]
            // Reads the field at R5+148 (0x94), which is tested like the two above but handled by
            // FUN_0202F410.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148;
            ctx.R0 = Word(ctx.R0);
            uint op1_0x202fb54 = ctx.R0;
            uint op2_0x202fb54 = 0u;
            uint res_0x202fb54 = op1_0x202fb54 - op2_0x202fb54;
            ctx.N = ((res_0x202fb54) & 0x80000000u) != 0;
            ctx.Z = res_0x202fb54 == 0;
            ctx.C = (op1_0x202fb54 >= op2_0x202fb54);
            ctx.V = (((op1_0x202fb54 ^ op2_0x202fb54) & (op1_0x202fb54 ^ res_0x202fb54)) & 0x80000000u) != 0;
            if (ctx.Z) // beq
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202fb34, true);
                goto label_0202fb34;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202fb20, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202f410, true);
            ctx.R14 = 0x202fb2f;
            Recomp.PushActiveCall(0x202fb2e);
            FUN_0202F410(ctx); // bl 0x202f410
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202fb2e))
                return;
label_0202fb2e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202fb20, 3, true); // mov r0,0x0
            ctx.R0 = 0u;
            // Adds 148 to R5 so the store lands at R5+0x94; R5 is popped from the stack right
            // after, so the changed pointer goes no further.
            uint op1_0x202fb82 = ctx.R5;
            uint op2_0x202fb82 = 148u;
            uint res_0x202fb82 = op1_0x202fb82 + op2_0x202fb82;
            ctx.N = ((res_0x202fb82) & 0x80000000u) != 0;
            ctx.Z = res_0x202fb82 == 0;
            ctx.C = (res_0x202fb82 < op1_0x202fb82);
            ctx.V = (((op1_0x202fb82 ^ res_0x202fb82) & (op2_0x202fb82 ^ res_0x202fb82)) & 0x80000000u) != 0;
            ctx.R5 = res_0x202fb82;
            Memory.Write32(ctx.R5, ctx.R0); // str r0,[r5,0x94]
// Reached by the three zero-skip branches and by fall-through; the pop restores R3–R5 and supplies
// the return address.
label_0202fb34: // reentrant
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202fb20, 1, true) + 1; // ldmia r13!,{{r3-r5,r14}}
            uint sp_0x202fb7c = ctx.R13;
            uint addr_0x202fb7c = sp_0x202fb7c;
            ctx.R3 = Memory.Read32(addr_0x202fb7c);
            ctx.R4 = Memory.Read32(addr_0x202fb7c + 4);
            ctx.R5 = Memory.Read32(addr_0x202fb7c + 8);
            uint jump_addr_0x202fb7c = Memory.Read32(addr_0x202fb7c + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x202fb7c, 4, false);
            ctx.R13 = sp_0x202fb7c + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(jump_addr_0x202fb7c, (jump_addr_0x202fb7c & 1) != 0);
            // The caller's return target goes to exit, and addresses of labels inside this method
            // jump back into it.
            switch (jump_addr_0x202fb7c & ~1u)
            {
                case uint u when u == exit: goto exit;
                case 0x0202fafa: goto label_0202fafa;
                case 0x0202fb0e: goto label_0202fb0e;
                case 0x0202fb20: goto label_0202fb20;
                case 0x0202fb34: goto label_0202fb34;
                default: // indirect jump
                    // Unsigned test for the range 0x202FAE6 to 0x202FB35: 0x202FB00 gives 0x1A <
                    // 0x50 and throws, while 0x202FAE4 wraps to 0xFFFFFFFE and falls through to
                    // the indirect jump.
                    if ((jump_addr_0x202fb7c & ~1u) - 0x202fae6u < 0x50u)
                        throw Recomp.JumpError(nameof(FUN_0202FAE4), 0x202fb34, jump_addr_0x202fb7c);
                    // Any other address runs as an indirect jump, followed by a tail jump that
                    // uses the current LR.
                    uint link_0x202fb7c = ctx.R14;
                    Recomp.IndirectJump(ctx, jump_addr_0x202fb7c);
                    Recomp.TailJump(ctx, link_0x202fb7c, exit);
                    break;
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped return address and
            // keeps every other CPSR bit as it was.
            exit:
            { ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((jump_addr_0x202fb7c & 1) << 5), 255); }
        }
    }
}
