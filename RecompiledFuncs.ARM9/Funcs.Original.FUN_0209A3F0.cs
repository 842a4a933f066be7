using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

// Function: FUN_0209a3f0 @ 0x0209a3f0 (124 bytes) [Purity: Unknown]
// Calls: FUN_02019d10, FUN_01ff90fc, FUN_01ff87cc, FUN_01ff877c
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Measures the offset from the parent object (pointer at r5+0x1c) to the object in r4
        /// using the words at +0x24/+0x28. It then runs that through two helpers into r5+0x20 and
        /// stores the parent's position at r5+0x44/+0x48. Finally it calls the virtual slot at
        /// +0x1c, and if that returns 0, the slot at +0x14 with (3, 1).
        /// </summary>
        public static void FUN_0209A3F0(RecompContext ctx) {
            Recomp.NoteEntry(34186224u);
            uint returnAddress = ctx.R14 & ~1u;
            // Each key is the Thumb return address of one call (0x0209A402, 0x0209A41C,
            // 0x0209A428, 0x0209A44A, 0x0209A452, 0x0209A462). A pending resume re-enters just
            // after that call and skips the prologue.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(34186242u)) goto L_0209a422; if (Recomp.TakePendingResume(34186268u)) goto L_0209a444; if (Recomp.TakePendingResume(34186280u)) goto L_0209a458; if (Recomp.TakePendingResume(34186314u)) goto L_0209a4c4; if (Recomp.TakePendingResume(34186322u)) goto L_0209a4dc; if (Recomp.TakePendingResume(34186338u)) goto L_0209a516; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34186208u, 8, true) + CPUTiming.FetchCycles(34186240u, 1, true);
            Recomp.NoteBlock(ctx, 34186224u);
            // Events are serviced before the frame is pushed, so a handler sees the caller's
            // registers and stack unchanged.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34186224u);
            // 0209a3f0    push {r3-r6,lr}          ; save callee regs + lr
            uint sp0209a3f0 = ctx.R13;
            // The 20-byte push plus the 28-byte allocation gives a 48-byte frame. sp+0 holds the
            // stack argument, sp+4.. is the helper's output area, and sp+0x10..0x1b is the 12-byte
            // input area addressed by r6.
            uint ea0209a3f0 = sp0209a3f0 - 20;
            Memory.Write32(ea0209a3f0, ctx.R3);
            Memory.Write32(ea0209a3f0 + 4, ctx.R4);
            Memory.Write32(ea0209a3f0 + 8, ctx.R5);
            Memory.Write32(ea0209a3f0 + 12, ctx.R6);
            Memory.Write32(ea0209a3f0 + 16, ctx.R14);
            // The five stores are charged as one sequential burst, so the saving is taken back
            // from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea0209a3f0, 5, true);
            ctx.R13 = sp0209a3f0 - 20;
            // 0209a3f2    sub sp, sp, #0x1c        ; allocate 28 bytes on stack
            ctx.R13 = ctx.R13 - 28;
            // 0209a3f4    add r6, sp, #0x10        ; r6 = sp + #0x10
            ctx.R6 = ctx.R13 + 16;
            // 0209a3f6    mov r5, r0               ; r5 = r0
            ctx.R5 = ctx.R0;
            // 0209a3f8    mov r4, r1               ; r4 = r1
            ctx.R4 = ctx.R1;
            // 0209a3fa    add r0, r6, #0           ; r0 = r6 + #0
            uint ltmp0209a3fa_0 = ctx.R6;
            uint ltmp0209a3fa_1 = 0;
            uint ltmp0209a3fa_r = ltmp0209a3fa_0 + ltmp0209a3fa_1;
            // N and Z are not written because the following mov overwrites them. C and V are kept,
            // since mov leaves them as they are.
            ctx.C = ltmp0209a3fa_r < ltmp0209a3fa_0;
            ctx.V = ((ltmp0209a3fa_0 ^ ltmp0209a3fa_r) & (ltmp0209a3fa_1 ^ ltmp0209a3fa_r)) >> 31 != 0;
            ctx.R0 = ltmp0209a3fa_r;
            // 0209a3fc    mov r1, #0xc             ; r1 = #0xc
            uint ltmp0209a3fe_r = 12;
            ctx.N = ltmp0209a3fe_r >> 31 != 0;
            ctx.Z = ltmp0209a3fe_r == 0;
            ctx.R1 = ltmp0209a3fe_r;
            // 0209a3fe    bl #FUN_02019d10         ; call FUN_02019d10
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10, true);
            // The return address carries bit 0 set so the return comes back in Thumb state.
            ctx.R14 = 0x0209a403;
            Recomp.PushActiveCall(34186242u); Funcs.FUN_02019D10(ctx); Recomp.PopActiveCall();
            // While unwinding, this frame stops here unless the resume target is this call's
            // return address.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34186242u)) return;
        L_0209a422:;
            // 0209a402    ldr r2, [r5, #0x1c]      ; r2 = mem[r5 + #0x1c]
            Scheduler.Cycles += CPUTiming.FetchCycles(34186240u, 13, true);
            // r2 keeps the parent pointer for both coordinate reads below.
            ctx.R2 = Loads.Word(ctx.R5 + 28);
            // 0209a404    ldr r1, [r4, #0x24]      ; r1 = mem[r4 + #0x24]
            ctx.R1 = Loads.Word(ctx.R4 + 36);
            // 0209a406    ldr r0, [r2, #0x24]      ; r0 = mem[r2 + #0x24]
            ctx.R0 = Loads.Word(ctx.R2 + 36);
            // 0209a408    sub r0, r1, r0           ; r0 = r1 - r0
            ctx.R0 = ctx.R1 - ctx.R0;
            // 0209a40a    str r0, [sp, #0x10]      ; mem[sp + #0x10] = r0
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            // 0209a40c    ldr r1, [r4, #0x28]      ; r1 = mem[r4 + #0x28]
            ctx.R1 = Loads.Word(ctx.R4 + 40);
            // 0209a40e    ldr r0, [r2, #0x28]      ; r0 = mem[r2 + #0x28]
            ctx.R0 = Loads.Word(ctx.R2 + 40);
            // 0209a410    sub r0, r1, r0           ; r0 = r1 - r0
            ctx.R0 = ctx.R1 - ctx.R0;
            // 0209a412    str r0, [sp, #0x14]      ; mem[sp + #0x14] = r0
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            // 0209a414    add r0, r6, #0           ; r0 = r6 + #0
            uint ltmp0209a418_0 = ctx.R6;
            uint ltmp0209a418_1 = 0;
            uint ltmp0209a418_r = ltmp0209a418_0 + ltmp0209a418_1;
            ctx.N = (int)ltmp0209a418_r < 0;
            ctx.Z = ltmp0209a418_r == 0;
            ctx.C = ltmp0209a418_r < ltmp0209a418_0;
            ctx.V = ((ltmp0209a418_0 ^ ltmp0209a418_r) & (ltmp0209a418_1 ^ ltmp0209a418_r)) >> 31 != 0;
            ctx.R0 = ltmp0209a418_r;
            // 0209a416    add r1, sp, #4           ; r1 = sp + #4
            ctx.R1 = ctx.R13 + 4;
            // 0209a418    bl #FUN_01ff90fc         ; call FUN_01ff90fc
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0209a41d;
            Recomp.PushActiveCall(34186268u); Funcs.FUN_01FF90FC(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34186268u)) return;
        L_0209a444:;
            // 0209a41c    mov r0, r5               ; r0 = r5
            Scheduler.Cycles += CPUTiming.FetchCycles(34186240u, 2, true) + CPUTiming.FetchCycles(34186272u, 4, true);
            ctx.R0 = ctx.R5;
            // 0209a41e    ldr r1, [sp, #8]         ; r1 = mem[sp + #8]
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            // 0209a420    ldr r2, [sp, #4]         ; r2 = mem[sp + #4]
            ctx.R2 = Loads.Word(ctx.R13 + 4);
            // 0209a422    add r0, #0x20            ; r0 = r0 + #0x20
            uint ltmp0209a424_0 = ctx.R0;
            uint ltmp0209a424_1 = 32;
            uint ltmp0209a424_r = ltmp0209a424_0 + ltmp0209a424_1;
            ctx.N = (int)ltmp0209a424_r < 0;
            ctx.Z = ltmp0209a424_r == 0;
            ctx.C = ltmp0209a424_r < ltmp0209a424_0;
            ctx.V = ((ltmp0209a424_0 ^ ltmp0209a424_r) & (ltmp0209a424_1 ^ ltmp0209a424_r)) >> 31 != 0;
            ctx.R0 = ltmp0209a424_r;
            // 0209a424    bl #FUN_01ff87cc         ; call FUN_01ff87cc
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0209a429;
            Recomp.PushActiveCall(34186280u); Funcs.FUN_01FF87CC(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34186280u)) return;
        L_0209a458:;
            // 0209a428    ldr r1, [r5, #0x1c]      ; r1 = mem[r5 + #0x1c]
            Scheduler.Cycles += CPUTiming.FetchCycles(34186272u, 12, true) + CPUTiming.FetchCycles(34186304u, 5, true);
            // The parent pointer is reloaded because r0-r3 do not survive the calls above.
            ctx.R1 = Loads.Word(ctx.R5 + 28);
            // 0209a42a    mov r2, #1               ; r2 = #1
            ctx.R2 = 1;
            // 0209a42c    ldr r0, [r1, #0x24]      ; r0 = mem[r1 + #0x24]
            ctx.R0 = Loads.Word(ctx.R1 + 36);
            // 0209a42e    ldr r3, [pc, #0x38]      ; r3 = loaded: = #0xfffff000 @ 0x0209a468
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34186344u);
            // This is the literal-pool word at 0x0209a468, passed in r3. ReadWordCycles charges
            // the pool load.
            ctx.R3 = 0xFFFFF000;
            // 0209a430    str r0, [r5, #0x44]      ; mem[r5 + #0x44] = r0
            Memory.Write32(ctx.R5 + 68, ctx.R0);
            // 0209a432    ldr r0, [r1, #0x28]      ; r0 = mem[r1 + #0x28]
            ctx.R0 = Loads.Word(ctx.R1 + 40);
            // 0209a434    lsl r2, r2, #0xc         ; r2 = r2 << #0xc
            ctx.R2 = ctx.R2 << 12;
            // 0209a436    str r0, [r5, #0x48]      ; mem[r5 + #0x48] = r0
            Memory.Write32(ctx.R5 + 72, ctx.R0);
            // 0209a438    mov r0, #0x5f            ; r0 = #0x5f
            ctx.R0 = 95;
            // 0209a43a    lsl r0, r0, #0xc         ; r0 = r0 << #0xc
            ctx.R0 = ctx.R0 << 12;
            // 0209a43c    str r0, [r5, #0x4c]      ; mem[r5 + #0x4c] = r0
            Memory.Write32(ctx.R5 + 76, ctx.R0);
            // 0209a43e    mov r0, r5               ; r0 = r5
            ctx.R0 = ctx.R5;
            // 0209a440    add r0, #0x20            ; r0 = r0 + #0x20
            ctx.R0 = ctx.R0 + 32;
            // 0209a442    add r1, r0, #0           ; r1 = r0 + #0
            uint ltmp0209a446_0 = ctx.R0;
            uint ltmp0209a446_1 = 0;
            uint ltmp0209a446_r = ltmp0209a446_0 + ltmp0209a446_1;
            ctx.N = (int)ltmp0209a446_r < 0;
            ctx.Z = ltmp0209a446_r == 0;
            ctx.C = ltmp0209a446_r < ltmp0209a446_0;
            ctx.V = ((ltmp0209a446_0 ^ ltmp0209a446_r) & (ltmp0209a446_1 ^ ltmp0209a446_r)) >> 31 != 0;
            ctx.R1 = ltmp0209a446_r;
            // 0209a444    str r2, [sp]             ; mem[sp] = r2
            Memory.Write32(ctx.R13, ctx.R2);
            // 0209a446    bl #FUN_01ff877c         ; call FUN_01ff877c
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0209a44b;
            Recomp.PushActiveCall(34186314u); Funcs.FUN_01FF877C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34186314u)) return;
        L_0209a4c4:;
            // 0209a44a    add r0, r5, #0           ; r0 = r5 + #0
            Scheduler.Cycles += CPUTiming.FetchCycles(34186304u, 4, true);
            uint ltmp0209a44e_0 = ctx.R5;
            uint ltmp0209a44e_1 = 0;
            uint ltmp0209a44e_r = ltmp0209a44e_0 + ltmp0209a44e_1;
            ctx.N = (int)ltmp0209a44e_r < 0;
            ctx.Z = ltmp0209a44e_r == 0;
            ctx.C = ltmp0209a44e_r < ltmp0209a44e_0;
            ctx.V = ((ltmp0209a44e_0 ^ ltmp0209a44e_r) & (ltmp0209a44e_1 ^ ltmp0209a44e_r)) >> 31 != 0;
            ctx.R0 = ltmp0209a44e_r;
            // 0209a44c    ldr r1, [r0]             ; r1 = mem[r0]
            ctx.R1 = Loads.Word(ctx.R0);
            // 0209a44e    ldr r1, [r1, #0x1c]      ; r1 = mem[r1 + #0x1c]
            ctx.R1 = Loads.Word(ctx.R1 + 28);
            // 0209a450    blx r1                   ; indirect call
            uint tmp0209a452 = ctx.R1;
            ctx.R14 = 0x0209a453;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp0209a452, (tmp0209a452 & 1) != 0);
            ctx.R14 = 0x0209a453;
            Recomp.LookupFunc(tmp0209a452)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34186322u)) return;
        L_0209a4dc:;
            // 0209a452    cmp r0, #0               ; set flags from r0 - #0
            Scheduler.Cycles += CPUTiming.FetchCycles(34186304u, 2, true);
            uint ltmp0209a456_0 = ctx.R0;
            uint ltmp0209a456_1 = 0;
            uint ltmp0209a456_r = ltmp0209a456_0 - ltmp0209a456_1;
            ctx.N = (int)ltmp0209a456_r < 0;
            ctx.Z = ltmp0209a456_r == 0;
            ctx.C = ltmp0209a456_0 >= ltmp0209a456_1;
            ctx.V = ((ltmp0209a456_0 ^ ltmp0209a456_1) & (ltmp0209a456_0 ^ ltmp0209a456_r)) >> 31 != 0;
            // 0209a454    bne #0x462               ; branch if not equal
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34186338u, true);
                goto L_0209a516;
            }
            // 0209a456    add r0, r5, #0           ; r0 = r5 + #0
            Scheduler.Cycles += CPUTiming.FetchCycles(34186304u, 5, true) + CPUTiming.FetchCycles(34186336u, 1, true);
            uint ltmp0209a458_0 = ctx.R5;
            uint ltmp0209a458_1 = 0;
            uint ltmp0209a458_r = ltmp0209a458_0 + ltmp0209a458_1;
            ctx.C = ltmp0209a458_r < ltmp0209a458_0;
            ctx.V = ((ltmp0209a458_0 ^ ltmp0209a458_r) & (ltmp0209a458_1 ^ ltmp0209a458_r)) >> 31 != 0;
            ctx.R0 = ltmp0209a458_r;
            // 0209a458    ldr r3, [r0]             ; r3 = mem[r0]
            ctx.R3 = Loads.Word(ctx.R0);
            // 0209a45a    mov r1, #3               ; r1 = #3
            ctx.R1 = 3;
            // 0209a45c    ldr r3, [r3, #0x14]      ; r3 = mem[r3 + #0x14]
            ctx.R3 = Loads.Word(ctx.R3 + 20);
            // 0209a45e    mov r2, #1               ; r2 = #1
            uint mov0209a460_r = 1;
            ctx.N = (int)mov0209a460_r < 0;
            ctx.Z = mov0209a460_r == 0;
            ctx.R2 = mov0209a460_r;
            // 0209a460    blx r3                   ; indirect call
            uint tmp0209a462 = ctx.R3;
            ctx.R14 = 0x0209a463;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp0209a462, (tmp0209a462 & 1) != 0);
            ctx.R14 = 0x0209a463;
            Recomp.LookupFunc(tmp0209a462)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34186338u)) return;
        L_0209a516:;
            // 0209a462    add sp, sp, #0x1c        ; deallocate 28 bytes from stack
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34186336u, 2, true);
            ctx.R13 = ctx.R13 + 28;
            // 0209a464    pop {r3-r6,pc}           ; restore callee regs + return
            uint sp0209a51a = ctx.R13;
            uint ea0209a51a = sp0209a51a;
            ctx.R3 = Memory.Read32(ea0209a51a);
            ctx.R4 = Memory.Read32(ea0209a51a + 4);
            ctx.R5 = Memory.Read32(ea0209a51a + 8);
            ctx.R6 = Memory.Read32(ea0209a51a + 12);
            uint ptmp0209a51a = Memory.Read32(ea0209a51a + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea0209a51a, 5, false);
            ctx.R13 = sp0209a51a + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(ptmp0209a51a, (ptmp0209a51a & 1) != 0);
            // The usual case is a pop back to the entry caller. Returns into this function's own
            // call sites resume at their labels.
            if ((ptmp0209a51a & ~1u) == returnAddress) goto L_Return;
            switch (ptmp0209a51a & ~1u) {
                case 34186322u: goto L_0209a4dc;
                case 34186338u: goto L_0209a516;
                // Any other target inside 0x0209A3F2..0x0209A46B is not a valid re-entry point and
                // throws. Targets outside this function are followed as a jump.
                default: if ((ptmp0209a51a & ~1u) - 34186226u < 0x7A) throw Recomp.JumpError("FUN_0209A3F0", 34186340u, ptmp0209a51a); break;
            }
            uint ptmp0209a51a_lr = ctx.R14;
            Recomp.IndirectJump(ctx, ptmp0209a51a);
            Recomp.TailJump(ctx, ptmp0209a51a_lr, returnAddress);
            L_Return: ;
            // The CPSR T bit (bit 5) is set from bit 0 of the return address, so the caller's Thumb
            // or ARM state is restored.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ptmp0209a51a & 1u) << 5), 255);
        }
    }
}
