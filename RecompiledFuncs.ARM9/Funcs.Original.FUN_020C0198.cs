using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

        /// <summary>
        /// Entry: R0 is the object base, kept in R5 throughout. R1 goes to FUN_020C006C, R2 is kept
        /// in R7 and R3 in [sp+0xC], and both go to FUN_020BEA10. The two caller stack arguments
        /// are read at [sp+0x28] and [sp+0x2C].
        /// </summary>
        public static void FUN_020C0198(RecompContext ctx) {
            Recomp.NoteEntry(0x020C0198);
            // Normal return address with the Thumb bit cleared. The pop compares against it to
            // decide between a plain return and a jump to another target.
            uint returnResume_020C0198 = ctx.R14 & ~1u;
            // Re-entry after an unwind jumps to the label just after the call or branch it stopped
            // at. The labels must match the addresses given to TryResumeAt and the switch below.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020C01B2)) goto resume_1b2;
                if (Recomp.TakePendingResume(0x020C01B4)) goto resume_1b4;
                if (Recomp.TakePendingResume(0x020C01BA)) goto resume_1ba;
                if (Recomp.TakePendingResume(0x020C01D4)) goto resume_1d4;
                if (Recomp.TakePendingResume(0x020C01E0)) goto resume_1e0;
                if (Recomp.TakePendingResume(0x020C01F6)) goto resume_1f6;
                if (Recomp.TakePendingResume(0x020C01FE)) goto resume_1fe;
                if (Recomp.TakePendingResume(0x020C0206)) goto resume_206;
                if (Recomp.TakePendingResume(0x020C0216)) goto resume_216;
                if (Recomp.TakePendingResume(0x020C023E)) goto resume_23e;
                if (Recomp.TakePendingResume(0x020C0248)) goto resume_248;
                if (Recomp.TakePendingResume(0x020C0256)) goto resume_256;
            }
            // Fetch cycles for the entry block are charged before the event check, so a pending
            // event can fire right here.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0180, 4, true) + CPUTiming.FetchCycles(0x020C01A0, 7, true);
            Recomp.NoteBlock(ctx, 0x020C0198);
            // Events run before any stack write, while ctx still matches the state at function
            // entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C0198);
            // TASM: stmdb sp!, { r3, r4, r5, r6, r7, lr }
            {
                // The lowest register goes to the lowest address. The pop below reads the same
                // 0x18-byte layout back, so the order must stay the same.
                uint tmp_start_addr = ctx.R13;
                uint tmp_ptr = tmp_start_addr - 0x18;
                Memory.Write32(tmp_ptr, ctx.R3);
                Memory.Write32(tmp_ptr + 0x4, ctx.R4);
                Memory.Write32(tmp_ptr + 0x8, ctx.R5);
                Memory.Write32(tmp_ptr + 0xC, ctx.R6);
                Memory.Write32(tmp_ptr + 0x10, ctx.R7);
                Memory.Write32(tmp_ptr + 0x14, ctx.R14);
                // Subtracting the saving makes the six stores cost as one sequential burst.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_ptr, 6, true);
                ctx.R13 = tmp_start_addr - 0x18;
            } // TASM: stmdb sp!, { r3, r4, r5, r6, r7, lr }
            // TASM: sub sp, sp, #0x10
            ctx.R13 = ctx.R13 - 16;
            // TASM: mov r5, r0
            ctx.R5 = ctx.R0;
            // TASM: mov r0, #0x1e
            ctx.R0 = 0x1e;
            // TASM: str r3, [sp, #0xc]
            Memory.Write32((ctx.R13) + 0xc, ctx.R3);
            // TASM: lsl r0, r0, #4
            ctx.R0 = ctx.R0 << 4;
            // TASM: ldrh r0, [r5, r0]
            ctx.R0 = Loads.Halfword((ctx.R5) + ctx.R0);
            // TASM: mov r7, r2
            ctx.R7 = ctx.R2;
            // TASM: lsl r0, r0, #0x1e
            ctx.R0 = ctx.R0 << 30;
            // TASM: lsr r0, r0, #0x1f
            {
                // Shifting left by 30 and then right by 31 isolates bit 1 of the halfword at
                // R5+0x1E0 (0x1E << 4 = 0x1E0).
                uint _rhs = 0x1f;
                uint val = ctx.R0;
                ctx.R0 = val >> (int)_rhs;
                ctx.Z = ctx.R0 == 0;
            }
            // R4 becomes the inverse of that bit: 0 when bit 1 is set, 1 when it is clear.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C01B2, true);
                goto resume_1b2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C01A0, 2, true);
            // TASM: mov r4, #1
            ctx.R4 = 0x1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C01B4, true);
            goto resume_1b4;
        resume_1b2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C01A0, 1, true);
            // TASM: mov r4, #0
            ctx.R4 = 0x0;
        resume_1b4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C01A0, 3, true);
            // TASM: adds r0, r1, #0
            {
                // Moves R1 into R0 and sets N and Z from it. With op2 = 0, C and V always end up
                // false.
                uint op1 = ctx.R1;
                uint op2 = 0x0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) >> 31) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C006C, true);
            // The return address has bit 0 set, which marks a Thumb return.
            ctx.R14 = 0x020C01BB;
            Recomp.PushActiveCall(0x020C01BA);
            Funcs.FUN_020C006C(ctx);
            Recomp.PopActiveCall();
            // If an unwind passes through and cannot resume at this call site, this frame returns
            // at once so the unwind can reach its own target.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C01BA)) return;
        // Stack slots for the indirect call: [sp] = 2, [sp+4] = the R4 flag, [sp+8] = the result
        // of FUN_020C006C. Then R4 = 0x4B << 2 = 0x12C.
        resume_1ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C01A0, 3, true) + CPUTiming.FetchCycles(0x020C01C0, 10, true);
            // TASM: mov r1, #2
            ctx.R1 = 0x2;
            // TASM: str r1, [sp]
            Memory.Write32(ctx.R13, ctx.R1);
            // TASM: str r4, [sp, #4]
            Memory.Write32((ctx.R13) + 0x4, ctx.R4);
            // TASM: mov r4, #0x4b
            ctx.R4 = 0x4b;
            // TASM: lsl r4, r4, #2
            ctx.R4 = ctx.R4 << 2;
            // TASM: str r0, [sp, #8]
            Memory.Write32((ctx.R13) + 0x8, ctx.R0);
            // TASM: add r0, r5, r4
            {
                // R0 = R5+0x12C. The function pointer is the word at offset 0xC of the table whose
                // address is stored at that field.
                uint op1 = ctx.R5;
                uint op2 = ctx.R4;
                uint result = op1 + op2;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) >> 31) != 0;
                ctx.R0 = result;
            }
            // TASM: ldr r6, [r0, #0]
            ctx.R6 = Loads.Word((ctx.R0) + 0x0);
            // TASM: mov r1, #0
            ctx.R1 = 0x0;
            // TASM: ldr r6, [r6, #0xc]
            ctx.R6 = Loads.Word((ctx.R6) + 0xc);
            // TASM: mov r2, #0
            ctx.R2 = 0x0;
            // TASM: movs r3, #2
            {
                // Call arguments: R0 = R5+0x12C, R1 = 0, R2 = 0, R3 = 2.
                uint val = 0x2;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.R3 = val;
            }
            // TASM: blx r6
            {
                // The target is only known at run time. Its bit 0 selects Thumb or ARM timing, and
                // LookupFunc resolves it to a recompiled body.
                uint _target = ctx.R6;
                ctx.R14 = 0x020C01D5;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
                ctx.R14 = 0x020C01D5;
                Recomp.LookupFunc(_target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C01D4)) return;
        resume_1d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C01C0, 6, true);
            // TASM: mov r0, r5
            ctx.R0 = ctx.R5;
            // TASM: add r0, #0x44
            ctx.R0 = ctx.R0 + 0x44;
            // TASM: add r1, r5, r4
            {
                // FUN_0205DBB0 gets R0 = R5+0x44, R1 = R5+0x12C, R2 = 0.
                uint op1 = ctx.R5;
                uint op2 = ctx.R4;
                uint result = op1 + op2;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) >> 31) != 0;
                ctx.R1 = result;
            }
            // TASM: movs r2, #0
            {
                uint val = 0x0;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.R2 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205DBB0, true);
            ctx.R14 = 0x020C01E1;
            Recomp.PushActiveCall(0x020C01E0);
            Funcs.FUN_0205DBB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C01E0)) return;
        // 0x12C + 0xB4 = 0x1E0. This reads the same flag halfword as at entry, again after the
        // calls above have run.
        resume_1e0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C01E0, 6, true);
            // TASM: mov r0, r4
            ctx.R0 = ctx.R4;
            // TASM: add r0, #0xb4
            ctx.R0 = ctx.R0 + 0xb4;
            // TASM: ldrh r0, [r5, r0]
            ctx.R0 = Loads.Halfword((ctx.R5) + ctx.R0);
            // TASM: lsl r0, r0, #0x1e
            ctx.R0 = ctx.R0 << 30;
            // TASM: lsr r0, r0, #0x1f
            {
                uint _rhs = 0x1f;
                uint val = ctx.R0;
                ctx.R0 = val >> (int)_rhs;
                ctx.Z = ctx.R0 == 0;
            }
            // When bit 1 is set, the FUN_0205D8C8 call is skipped.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C01F6, true);
                goto resume_1f6;
            }
            // 0x12C + 0x44 = 0x170. FUN_0205D8C8 gets R0 = R5 and R1 = the word at R5+0x170.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C01E0, 5, true);
            // TASM: add r4, #0x44
            ctx.R4 = ctx.R4 + 0x44;
            // TASM: ldr r1, [r5, r4]
            ctx.R1 = Loads.Word((ctx.R5) + ctx.R4);
            // TASM: adds r0, r5, #0
            {
                uint op1 = ctx.R5;
                uint op2 = 0x0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) >> 31) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D8C8, true);
            ctx.R14 = 0x020C01F7;
            Recomp.PushActiveCall(0x020C01F6);
            Funcs.FUN_0205D8C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C01F6)) return;
        resume_1f6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C01E0, 4, true);
            // TASM: add r0, r5, #0
            {
                uint op1 = ctx.R5;
                uint op2 = 0x0;
                uint result = op1 + op2;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) >> 31) != 0;
                ctx.R0 = result;
            }
            // TASM: movs r1, #1
            {
                uint val = 0x1;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.R1 = val;
            }
            // FUN_020BEFB4 and then FUN_020BEF78 are each called with R0 = R5 and R1 = 1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEFB4, true);
            ctx.R14 = 0x020C01FF;
            Recomp.PushActiveCall(0x020C01FE);
            Funcs.FUN_020BEFB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C01FE)) return;
        resume_1fe:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C01E0, 1, true) + CPUTiming.FetchCycles(0x020C0200, 3, true);
            // TASM: add r0, r5, #0
            {
                uint op1 = ctx.R5;
                uint op2 = 0x0;
                uint result = op1 + op2;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) >> 31) != 0;
                ctx.R0 = result;
            }
            // TASM: movs r1, #1
            {
                uint val = 0x1;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.R1 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEF78, true);
            ctx.R14 = 0x020C0207;
            Recomp.PushActiveCall(0x020C0206);
            Funcs.FUN_020BEF78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0206)) return;
        // R4 = 0x6F << 2 = 0x1BC. Zero is stored as a word at R5+0x1BC before FUN_020C0A34(R5, 0)
        // is called.
        resume_206:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0200, 8, true);
            // TASM: mov r4, #0x6f
            ctx.R4 = 0x6f;
            // TASM: mov r6, #0
            ctx.R6 = 0x0;
            // TASM: lsl r4, r4, #2
            ctx.R4 = ctx.R4 << 2;
            // TASM: add r0, r5, #0
            {
                uint op1 = ctx.R5;
                uint op2 = 0x0;
                uint result = op1 + op2;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) >> 31) != 0;
                ctx.R0 = result;
            }
            // TASM: movs r1, #0
            {
                uint val = 0x0;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.R1 = val;
            }
            // TASM: str r6, [r5, r4]
            Memory.Write32((ctx.R5) + ctx.R4, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0A34, true);
            ctx.R14 = 0x020C0217;
            Recomp.PushActiveCall(0x020C0216);
            Funcs.FUN_020C0A34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0216)) return;
        // Zero halfwords go to R5+0x1C4 (0x1BC+8) and R5+0x1CA (0x1BC+0xE). R6 was zeroed before
        // the call.
        resume_216:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0200, 5, true) + CPUTiming.FetchCycles(0x020C0220, 13, true);
            // TASM: mov r0, r4
            ctx.R0 = ctx.R4;
            // TASM: add r0, #8
            ctx.R0 = ctx.R0 + 0x8;
            // TASM: strh r6, [r5, r0]
            Memory.Write16((ctx.R5) + ctx.R0, (ushort)(ctx.R6));
            // TASM: mov r0, r4
            ctx.R0 = ctx.R4;
            // TASM: add r0, #0xe
            ctx.R0 = ctx.R0 + 0xe;
            // TASM: strh r6, [r5, r0]
            Memory.Write16((ctx.R5) + ctx.R0, (ushort)(ctx.R6));
            // TASM: mov r0, r4
            ctx.R0 = ctx.R4;
            // TASM: add r0, #0x24
            ctx.R0 = ctx.R0 + 0x24;
            // TASM: ldrh r1, [r5, r0]
            ctx.R1 = Loads.Halfword((ctx.R5) + ctx.R0);
            // TASM: mov r0, #1
            ctx.R0 = 0x1;
            // TASM: add r4, #0x24
            ctx.R4 = ctx.R4 + 0x24;
            // TASM: bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // TASM: mov r0, #1
            ctx.R0 = 0x1;
            // TASM: orr r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;
            // TASM: strh r0, [r5, r4]
            Memory.Write16((ctx.R5) + ctx.R4, (ushort)(ctx.R0));
            // TASM: ldr r0, [sp, #0x28]
            ctx.R0 = Loads.Word((ctx.R13) + 0x28);
            // TASM: cmp r0, #0
            ctx.Z = ctx.R0 == 0;
            // [sp+0x28] is the first caller stack argument, since 0x18 was pushed plus 0x10
            // reserved. A zero value is replaced with the constant 0x020F8FBC, written back into
            // that slot.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C023E, true);
                goto resume_23e;
            }
            // Charges the read of the literal pool word that holds the constant.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0220, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C0268);
            // TASM: ldr r0, =0x020F8FBC
            ctx.R0 = 0x020F8FBC;
            // TASM: str r0, [sp, #0x28]
            Memory.Write32((ctx.R13) + 0x28, ctx.R0);
        resume_23e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0220, 1, true) + CPUTiming.FetchCycles(0x020C0240, 2, true);
            // TASM: ldr r0, [sp, #0x2c]
            ctx.R0 = Loads.Word((ctx.R13) + 0x2c);
            // TASM: cmp r0, #0
            ctx.Z = ctx.R0 == 0;
            // [sp+0x2C] is the second caller stack argument. A zero value is replaced with the
            // word read from address 0x020FF9BC.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0248, true);
                goto resume_248;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0240, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C026C);
            // TASM: ldr r0, =0x020FF9BC
            ctx.R0 = 0x020FF9BC;
            // TASM: ldr r0, [r0, #0]
            ctx.R0 = Loads.Word((ctx.R0) + 0x0);
        // That value overwrites the 2 at [sp]. [sp+4] and [sp+8] still hold the flag and the
        // FUN_020C006C result.
        resume_248:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0240, 7, true);
            // TASM: str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // TASM: ldr r2, [sp, #0xc]
            ctx.R2 = Loads.Word((ctx.R13) + 0xc);
            // TASM: ldr r3, [sp, #0x28]
            ctx.R3 = Loads.Word((ctx.R13) + 0x28);
            // TASM: mov r0, r5
            ctx.R0 = ctx.R5;
            // TASM: adds r1, r7, #0
            {
                uint op1 = ctx.R7;
                uint op2 = 0x0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) >> 31) != 0;
                ctx.R1 = result;
            }
            // FUN_020BEA10 gets R0 = R5, R1 = entry R2, R2 = entry R3, R3 = the first stack
            // argument (or its default), and three words on the stack.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEA10, true);
            ctx.R14 = 0x020C0257;
            Recomp.PushActiveCall(0x020C0256);
            Funcs.FUN_020BEA10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0256)) return;
        // The extra 1 is charged along with the fetch cycles for this block.
        resume_256:
            Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x020C0240, 5, true) + CPUTiming.FetchCycles(0x020C0260, 4, true);
            // TASM: mov r0, r5
            ctx.R0 = ctx.R5;
            // TASM: mov r1, #0xa4
            ctx.R1 = 0xa4;
            // TASM: add r0, #0x8c
            ctx.R0 = ctx.R0 + 0x8c;
            // TASM: str r1, [r0, #0]
            Memory.Write32((ctx.R0) + 0x0, ctx.R1);
            // Word R5+0x8C = 0xA4, and halfword R5+0x1E2 = 0xA4 + 0x88 = 0x12C.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C0270);
            // TASM: ldr r0, =0x1e2
            ctx.R0 = 0x1e2;
            // TASM: adds r1, #0x88
            {
                uint op1 = ctx.R1;
                uint op2 = 0x88;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) >> 31) != 0;
                ctx.R1 = result;
            }
            // TASM: strh r1, [r5, r0]
            Memory.Write16((ctx.R5) + ctx.R0, (ushort)(ctx.R1));
            // TASM: add sp, sp, #0x10
            ctx.R13 = ctx.R13 + 16;
            // TASM: pop { r3, r4, r5, r6, r7, r15 }
            {
                // Discarding the 0x10 local area first leaves R13 at the saved registers, and the
                // pop reads them back in push order.
                uint _addr = ctx.R13;
                ctx.R3 = Memory.Read32(_addr);
                ctx.R4 = Memory.Read32(_addr + 0x4);
                ctx.R5 = Memory.Read32(_addr + 0x8);
                ctx.R6 = Memory.Read32(_addr + 0xC);
                ctx.R7 = Memory.Read32(_addr + 0x10);
                uint return_target = Memory.Read32(_addr + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false);
                ctx.R13 = _addr + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(return_target, (return_target & 1u) != 0);
                uint returnTarget_020C0198 = return_target;
                // A plain return exits through the CPSR write. Any other target is tried against
                // the local labels first.
                if ((returnTarget_020C0198 & ~1u) != returnResume_020C0198) {
                    switch (returnTarget_020C0198 & ~1u) {
                        case 0x020C01B2: goto resume_1b2;
                        case 0x020C01B4: goto resume_1b4;
                        case 0x020C01D4: goto resume_1d4;
                        case 0x020C01F6: goto resume_1f6;
                        case 0x020C023E: goto resume_23e;
                        case 0x020C0248: goto resume_248;
                    }
                    // The range is this function's own code span. A target inside it that is not a
                    // known label cannot be resumed, so it raises an error.
                    if ((returnTarget_020C0198 & ~1u) >= 0x020C019A && (returnTarget_020C0198 & ~1u) <= 0x020C0273) {
                        throw Recomp.JumpError("FUN_020C0198", 0x020C0266, returnTarget_020C0198);
                    }
                    var branchTarget_020C0198 = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget_020C0198);
                    Recomp.TailJump(ctx, branchTarget_020C0198, returnResume_020C0198);
                }
                // Bit 5 of CPSR (the Thumb state bit) is copied from bit 0 of the popped return target.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget_020C0198 & 1u) << 5), 0xff);
            }
        }
    }
}
