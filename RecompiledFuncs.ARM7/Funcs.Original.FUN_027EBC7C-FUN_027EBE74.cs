/*
 * Emulated ARM7 routines that run against one shared RecompContext and the scheduler's cycle
 * counter. FUN_027EBC7C sets bit 15 of a halfword in a structure reached through a stored pointer,
 * runs a chain of calls that depends on two halfword flags, then polls a call with argument 3
 * until it returns a stored value. FUN_027EBD18 makes three calls whose arguments come from fields
 * of another pointed-to structure. The remaining methods form one loop nest entered at
 * FUN_027EBD60 and driven only by registers: R0 is the table base, R2 the entry index, R3 the pass
 * index, R5 or R6 the mask or pattern, and R12 a mismatch count shared by both check phases. That
 * nest writes masked halfwords to 0x04808000 plus table offsets, reads them back and compares, and
 * leaves for FUN_027EBEB4, or for static_2_027EBEBC after too many mismatches.
 */
namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recompiled function at 0x027EBC7C.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S2223:Non-constant static fields should not be visible", Justification = "Recompilation pattern")]
        public static void FUN_027EBC7C(global::LibRecomp.RecompContext ctx)
        {
            global::LibRecomp.ARM7.Recomp.NoteEntry(0x027EBC7C);
            // Entry-time return address with the Thumb bit cleared; the closing bx lr compares the
            // restored LR against it to tell a normal return from a jump elsewhere.
            uint __rrc_tailR14 = ctx.R14 & 0xFFFFFFFEu;
            // With a pending resume point, control re-enters mid-routine at the matching label
            // instead of running the prologue again; most labels are the return addresses of the
            // bl calls below, and 0x027EBCEC is the head of the polling loop.
            if (global::LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (global::LibRecomp.ARM7.Recomp.TakePendingResume(0x027EBCB0)) goto L_027EBCB0;
                if (global::LibRecomp.ARM7.Recomp.TakePendingResume(0x027EBCE0)) goto L_027EBCE0;
                if (global::LibRecomp.ARM7.Recomp.TakePendingResume(0x027EBCE4)) goto L_027EBCE4;
                if (global::LibRecomp.ARM7.Recomp.TakePendingResume(0x027EBCEC)) goto L_027EBCEC;
                if (global::LibRecomp.ARM7.Recomp.TakePendingResume(0x027EBCF4)) goto L_027EBCF4;
                if (global::LibRecomp.ARM7.Recomp.TakePendingResume(0x027EBD08)) goto L_027EBD08;
            }
            // Fixed cost of the entry block, charged before the event check so HandleEvents sees
            // it.
            global::NTRModern.ARM7.Scheduler.Cycles += 86;
            // block at 0x027EBC7C
            global::LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EBC7C);
            // Services scheduler events once Cycles reaches NextEvent, passing this block's
            // address.
            if (global::NTRModern.ARM7.Scheduler.Cycles >= global::NTRModern.ARM7.Scheduler.NextEvent) global::LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EBC7C);
            uint __rrc_frame = ctx.R13;
            /* stmdb sp!, { r3, r4, r5, lr } */ { uint __rrc_sp = __rrc_frame - 16u;
                // Pushes R3, R4, R5 and LR with the lowest register at the lowest address, as
                // stmdb does; the ldmia before bx lr pops the same 16 bytes in the same order.
                global::NTRModern.ARM7.Memory.Write32(__rrc_sp, ctx.R3);
                global::NTRModern.ARM7.Memory.Write32(__rrc_sp + 4, ctx.R4);
                global::NTRModern.ARM7.Memory.Write32(__rrc_sp + 8, ctx.R5);
                global::NTRModern.ARM7.Memory.Write32(__rrc_sp + 12, ctx.R14);
                // Takes back the cycles SequentialSaving computes for a four-word transfer at this
                // address, on top of the block's fixed charge.
                global::NTRModern.ARM7.Scheduler.Cycles -= global::LibRecomp.ARM7.CPUTiming.SequentialSaving(__rrc_sp, 4);
                ctx.R13 = __rrc_frame - 16u; }
            /* ldr r4, [DAT_027ebd10] */ ctx.R4 = global::LibRecomp.ARM7.Loads.Word(0x027EBD10);
            /* ldr r0, [r4] */ ctx.R0 = global::LibRecomp.ARM7.Loads.Word(ctx.R4);
            /* add r0, r0, #0x300 */ ctx.R0 = ctx.R0 + 768;
            /* ldrh r1, [r0, #0x3e] */ ctx.R1 = global::LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 62);
            /* orr r1, r1, #0x8000 */ ctx.R1 = ctx.R1 | 32768;
            /* strh r1, [r0, #0x3e] */ { uint __rrc_ea = ctx.R0 + 62u;
                // R4 holds the address of a pointer, read from the literal at 0x027EBD10; this
                // sets bit 15 of the halfword at offset 0x33E of the structure it points to,
                // writing only the low 16 bits of R1.
                global::NTRModern.ARM7.Memory.Write16(__rrc_ea, unchecked((ushort)ctx.R1)); }
            /* ldr r0, [r4] */ ctx.R0 = global::LibRecomp.ARM7.Loads.Word(ctx.R4);
            /* add r0, r0, #0x300 */ ctx.R0 = ctx.R0 + 768;
            /* ldrh r0, [r0, #0x4c] */ ctx.R0 = global::LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 76);
            /* cmp r0, #0x0 */
            { uint __rrc_a = ctx.R0; uint __rrc_b = 0; uint __rrc_r = __rrc_a - __rrc_b; ctx.N = (int)__rrc_r < 0; ctx.Z = __rrc_r == 0; ctx.C = __rrc_a >= __rrc_b; ctx.V = ((int)((__rrc_a ^ __rrc_b) & (__rrc_a ^ __rrc_r)) < 0); }
            // A zero halfword at offset 0x34C skips both calls and the 0x404 flag work and goes
            // straight to the polling setup at 0x027EBCE4; the taken branch costs 22 cycles and
            // the fall-through 4.
            if (ctx.Z) { global::NTRModern.ARM7.Scheduler.Cycles += 22; goto L_027EBCE4; }
            global::NTRModern.ARM7.Scheduler.Cycles += 4;
            global::NTRModern.ARM7.Scheduler.Cycles += 4;
            /* bl 0x37f9068 */
            ctx.R14 = 0x027EBCB0; global::LibRecomp.ARM7.Recomp.PushActiveCall(0x027EBCB0);
            // R14 was set to 0x027EBCB0 just above and that address pushed on the active-call
            // stack, so the callee sees a normal bl return address.
            Funcs.FUN_037F9068(ctx);
            global::LibRecomp.ARM7.Recomp.PopActiveCall();
            // If the runtime is unwinding and TryResumeAt rejects this return address, the method
            // returns without running the rest; otherwise execution continues at the label below.
            if (global::LibRecomp.ARM7.Recomp.IsUnwinding && !global::LibRecomp.ARM7.Recomp.TryResumeAt(0x027EBCB0)) return;
L_027EBCB0:
            global::NTRModern.ARM7.Scheduler.Cycles += 24;
            /* ldr r0, [r4] */ ctx.R0 = global::LibRecomp.ARM7.Loads.Word(ctx.R4);
            /* add r0, r0, #0x400 */ ctx.R0 = ctx.R0 + 1024;
            /* ldrh r1, [r0, #0x4] */ ctx.R1 = global::LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4);
            /* cmp r1, #0x0 */
            { uint __rrc_a = ctx.R1; uint __rrc_b = 0; uint __rrc_r = __rrc_a - __rrc_b; ctx.N = (int)__rrc_r < 0; ctx.Z = __rrc_r == 0; ctx.C = __rrc_a >= __rrc_b; ctx.V = ((int)((__rrc_a ^ __rrc_b) & (__rrc_a ^ __rrc_r)) < 0); }
            // A zero halfword at offset 0x404 skips clearing it and the FUN_027EE5DC call, but
            // FUN_027EA898 is still called at 0x027EBCE0.
            if (ctx.Z) { global::NTRModern.ARM7.Scheduler.Cycles += 22; goto L_027EBCE0; }
            global::NTRModern.ARM7.Scheduler.Cycles += 60;
            /* mov r1, #0x0 */ ctx.R1 = 0;
            /* strh r1, [r0, #0x4] */ { uint __rrc_ea = ctx.R0 + 4u;
                // Clears the 0x404 halfword, so the next pass through this code takes the short
                // path unless something sets it again.
                global::NTRModern.ARM7.Memory.Write16(__rrc_ea, unchecked((ushort)ctx.R1)); }
            /* ldr r0, [r4] */ ctx.R0 = global::LibRecomp.ARM7.Loads.Word(ctx.R4);
            /* mov r1, #0x6 */ ctx.R1 = 6;
            /* ldr r0, [r0, #0x420] */ ctx.R0 = global::LibRecomp.ARM7.Loads.Word(ctx.R0 + 1056);
            /* strh r1, [r0, #0x4] */ { uint __rrc_ea = ctx.R0 + 4u;
                // Stores 6 into the halfword at offset 4 of the object whose address is the word
                // at offset 0x420. R0 was reloaded from R4 first because it had been advanced by
                // 0x400 above.
                global::NTRModern.ARM7.Memory.Write16(__rrc_ea, unchecked((ushort)ctx.R1)); }
            global::NTRModern.ARM7.Scheduler.Cycles += 22;
            /* bl 0x27ee5dc */
            ctx.R14 = 0x027EBCE0; global::LibRecomp.ARM7.Recomp.PushActiveCall(0x027EBCE0);
            Funcs.FUN_027EE5DC(ctx);
            global::LibRecomp.ARM7.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM7.Recomp.IsUnwinding && !global::LibRecomp.ARM7.Recomp.TryResumeAt(0x027EBCE0)) return;
L_027EBCE0:
            global::NTRModern.ARM7.Scheduler.Cycles += 4;
            global::NTRModern.ARM7.Scheduler.Cycles += 22;
            /* bl 0x27ea898 */
            ctx.R14 = 0x027EBCE4; global::LibRecomp.ARM7.Recomp.PushActiveCall(0x027EBCE4);
            Funcs.FUN_027EA898(ctx);
            global::LibRecomp.ARM7.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM7.Recomp.IsUnwinding && !global::LibRecomp.ARM7.Recomp.TryResumeAt(0x027EBCE4)) return;
// Polling setup: R4 becomes the value the poll waits for (the word at 0x027EBD14) and R5 holds the
// argument 3. Both are registers saved in the prologue, and the loop relies on the callees leaving
// them unchanged.
L_027EBCE4:
            global::NTRModern.ARM7.Scheduler.Cycles += 10;
            /* ldr r4, [DAT_027ebd14] */ ctx.R4 = global::LibRecomp.ARM7.Loads.Word(0x027EBD14);
            /* mov r5, #0x3 */ ctx.R5 = 3;
// Polling loop: calls FUN_037F85AC with R0 = 3 and repeats while the returned R0 differs from R4.
// There is no iteration limit, so it ends only when the awaited value comes back; HandleEvents is
// still checked at the head of every pass.
L_027EBCEC:
            global::NTRModern.ARM7.Scheduler.Cycles += 8;
            // block at 0x027EBCEC
            global::LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EBCEC);
            if (global::NTRModern.ARM7.Scheduler.Cycles >= global::NTRModern.ARM7.Scheduler.NextEvent) global::LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EBCEC);
            /* mov r0, r5 */ ctx.R0 = ctx.R5;
            global::NTRModern.ARM7.Scheduler.Cycles += 4;
            /* bl 0x37f85ac */
            ctx.R14 = 0x027EBCF4; global::LibRecomp.ARM7.Recomp.PushActiveCall(0x027EBCF4);
            Funcs.FUN_037F85AC(ctx);
            global::LibRecomp.ARM7.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM7.Recomp.IsUnwinding && !global::LibRecomp.ARM7.Recomp.TryResumeAt(0x027EBCF4)) return;
L_027EBCF4:
            global::NTRModern.ARM7.Scheduler.Cycles += 8;
            /* cmp r0, r4 */
            { uint __rrc_a = ctx.R0; uint __rrc_b = ctx.R4; uint __rrc_r = __rrc_a - __rrc_b; ctx.N = (int)__rrc_r < 0; ctx.Z = __rrc_r == 0; ctx.C = __rrc_a >= __rrc_b; ctx.V = ((int)((__rrc_a ^ __rrc_b) & (__rrc_a ^ __rrc_r)) < 0); }
            // Mismatch goes back to the loop head, with 22 extra cycles for the taken branch.
            if (!ctx.Z) { global::NTRModern.ARM7.Scheduler.Cycles += 22; goto L_027EBCEC; }
            global::NTRModern.ARM7.Scheduler.Cycles += 12;
            /* mov r0, r5 */ ctx.R0 = ctx.R5;
            /* mov r1, #0x17 */ ctx.R1 = 23;
            global::NTRModern.ARM7.Scheduler.Cycles += 4;
            /* bl 0x37f84f4 */
            ctx.R14 = 0x027EBD08; global::LibRecomp.ARM7.Recomp.PushActiveCall(0x027EBD08);
            // Runs once the poll has matched, with R0 = 3 and R1 = 23.
            Funcs.FUN_037F84F4(ctx);
            global::LibRecomp.ARM7.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM7.Recomp.IsUnwinding && !global::LibRecomp.ARM7.Recomp.TryResumeAt(0x027EBD08)) return;
L_027EBD08:
            global::NTRModern.ARM7.Scheduler.Cycles += 10;
            /* ldmia sp!, { r3, r4, r5, lr } */ { uint __rrc_sp = ctx.R13;
                // Restores the four registers pushed at entry, including LR, which the bx below
                // uses as its target.
                ctx.R3 = global::NTRModern.ARM7.Memory.Read32(__rrc_sp);
                ctx.R4 = global::NTRModern.ARM7.Memory.Read32(__rrc_sp + 4);
                ctx.R5 = global::NTRModern.ARM7.Memory.Read32(__rrc_sp + 8);
                ctx.R14 = global::NTRModern.ARM7.Memory.Read32(__rrc_sp + 12);
                global::NTRModern.ARM7.Scheduler.Cycles -= global::LibRecomp.ARM7.CPUTiming.SequentialSaving(__rrc_sp, 4);
                // SP rises by 16 once the pops are done. The bx that follows returns normally when
                // the restored LR (Thumb bit cleared) equals the entry-time value. A target of
                // 0x027EBCE0, 0x027EBCE4 or 0x027EBCEC jumps to that label here, any other target
                // from 0x027EBC7E to 0x027EBD0F throws JumpError, and a target outside that range
                // goes through IndirectJump and then TailJump. Except in the label cases, CPSR bit
                // 5 is then set from bit 0 of LR, so an odd LR selects Thumb state.
                ctx.R13 = __rrc_sp + 16u; }
            /* bx lr */
            { uint __t = ctx.R14; global::NTRModern.ARM7.Scheduler.Cycles += global::LibRecomp.ARM7.CPUTiming.JumpCycles(__t, (__t & 1u) != 0); if ((__t & 0xFFFFFFFEu) != __rrc_tailR14) { switch (__t & 0xFFFFFFFEu) { case 0x027EBCE0: goto L_027EBCE0; case 0x027EBCE4: goto L_027EBCE4; case 0x027EBCEC: goto L_027EBCEC; } if ((__t & 0xFFFFFFFEu) - 0x027EBC7E < 0x92) throw global::LibRecomp.ARM7.Recomp.JumpError("FUN_027EBC7C", 0x027EBD0C, __t); { uint __retLR = ctx.R14; global::LibRecomp.ARM7.Recomp.IndirectJump(ctx, __t); global::LibRecomp.ARM7.Recomp.TailJump(ctx, __retLR, __rrc_tailR14); } } ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF); }
        }

        /// <summary>
        /// Recompiled function at 0x027EBD18.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S2223:Non-constant static fields should not be visible", Justification = "Recompilation pattern")]
        public static void FUN_027EBD18(global::LibRecomp.RecompContext ctx)
        {
            global::LibRecomp.ARM7.Recomp.NoteEntry(0x027EBD18);
            // Same entry-time LR capture and resume scheme as the routine above; here the resume
            // labels are the four call-return addresses below.
            uint __rrc_tailR14 = ctx.R14 & 0xFFFFFFFEu;
            if (global::LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (global::LibRecomp.ARM7.Recomp.TakePendingResume(0x027EBD28)) goto L_027EBD28;
                if (global::LibRecomp.ARM7.Recomp.TakePendingResume(0x027EBD3C)) goto L_027EBD3C;
                if (global::LibRecomp.ARM7.Recomp.TakePendingResume(0x027EBD50)) goto L_027EBD50;
                if (global::LibRecomp.ARM7.Recomp.TakePendingResume(0x027EBD54)) goto L_027EBD54;
            }
            global::NTRModern.ARM7.Scheduler.Cycles += 34;
            // block at 0x027EBD18
            global::LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EBD18);
            if (global::NTRModern.ARM7.Scheduler.Cycles >= global::NTRModern.ARM7.Scheduler.NextEvent) global::LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EBD18);
            uint __rrc_frame = ctx.R13;
            /* stmdb sp!, { r3, r4, r5, lr } */ { uint __rrc_sp = __rrc_frame - 16u;
                global::NTRModern.ARM7.Memory.Write32(__rrc_sp, ctx.R3);
                global::NTRModern.ARM7.Memory.Write32(__rrc_sp + 4, ctx.R4);
                global::NTRModern.ARM7.Memory.Write32(__rrc_sp + 8, ctx.R5);
                global::NTRModern.ARM7.Memory.Write32(__rrc_sp + 12, ctx.R14);
                global::NTRModern.ARM7.Scheduler.Cycles -= global::LibRecomp.ARM7.CPUTiming.SequentialSaving(__rrc_sp, 4);
                ctx.R13 = __rrc_frame - 16u; }
            /* ldr r5, [DAT_027ebd5c] */ ctx.R5 = global::LibRecomp.ARM7.Loads.Word(0x027EBD5C);
            /* ldr r4, [r5] */ ctx.R4 = global::LibRecomp.ARM7.Loads.Word(ctx.R5);
            // R5 holds the address of a pointer (the literal at 0x027EBD5C), and R4 is that
            // pointer, read once before any call.
            global::NTRModern.ARM7.Scheduler.Cycles += 22;
            /* bl 0x27ec404 */
            ctx.R14 = 0x027EBD28; global::LibRecomp.ARM7.Recomp.PushActiveCall(0x027EBD28);
            Funcs.FUN_027EC404(ctx);
            global::LibRecomp.ARM7.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM7.Recomp.IsUnwinding && !global::LibRecomp.ARM7.Recomp.TryResumeAt(0x027EBD28)) return;
// R0 is built from R4, the pointer read before FUN_027EC404 ran, while R1 rereads the pointer
// through R5. If that call replaced the stored pointer, the two arguments refer to different
// structures.
L_027EBD28:
            global::NTRModern.ARM7.Scheduler.Cycles += 24;
            /* ldr r1, [r5] */ ctx.R1 = global::LibRecomp.ARM7.Loads.Word(ctx.R5);
            /* add r0, r4, #0x188 */ ctx.R0 = ctx.R4 + 392;
            /* ldr r1, [r1, #0x318] */ ctx.R1 = global::LibRecomp.ARM7.Loads.Word(ctx.R1 + 792);
            /* sub r1, r1, #0xc */ ctx.R1 = ctx.R1 - 12;
            global::NTRModern.ARM7.Scheduler.Cycles += 4;
            /* bl 0x37f8860 */
            ctx.R14 = 0x027EBD3C; global::LibRecomp.ARM7.Recomp.PushActiveCall(0x027EBD3C);
            // First call: R0 = pointer + 0x188 and R1 = word at offset 0x318 minus 12; for
            // example, a stored word of 0x1000 gives R1 = 0xFF4.
            Funcs.FUN_037F8860(ctx);
            global::LibRecomp.ARM7.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM7.Recomp.IsUnwinding && !global::LibRecomp.ARM7.Recomp.TryResumeAt(0x027EBD3C)) return;
L_027EBD3C:
            global::NTRModern.ARM7.Scheduler.Cycles += 24;
            /* ldr r1, [r5] */ ctx.R1 = global::LibRecomp.ARM7.Loads.Word(ctx.R5);
            /* add r0, r4, #0x188 */ ctx.R0 = ctx.R4 + 392;
            /* ldr r1, [r1, #0x3e0] */ ctx.R1 = global::LibRecomp.ARM7.Loads.Word(ctx.R1 + 992);
            /* sub r1, r1, #0xc */ ctx.R1 = ctx.R1 - 12;
            global::NTRModern.ARM7.Scheduler.Cycles += 4;
            /* bl 0x37f8860 */
            ctx.R14 = 0x027EBD50; global::LibRecomp.ARM7.Recomp.PushActiveCall(0x027EBD50);
            // Same call with the word at offset 0x3E0 minus 12; R0 is rebuilt from R4 because the
            // previous call's R0 is not relied on.
            Funcs.FUN_037F8860(ctx);
            global::LibRecomp.ARM7.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM7.Recomp.IsUnwinding && !global::LibRecomp.ARM7.Recomp.TryResumeAt(0x027EBD50)) return;
L_027EBD50:
            global::NTRModern.ARM7.Scheduler.Cycles += 4;
            global::NTRModern.ARM7.Scheduler.Cycles += 4;
            /* bl 0x37fc730 */
            ctx.R14 = 0x027EBD54; global::LibRecomp.ARM7.Recomp.PushActiveCall(0x027EBD54);
            // No argument registers are set here, so this call receives whatever R0 to R3 the
            // previous call left.
            Funcs.FUN_037FC730(ctx);
            global::LibRecomp.ARM7.Recomp.PopActiveCall();
            if (global::LibRecomp.ARM7.Recomp.IsUnwinding && !global::LibRecomp.ARM7.Recomp.TryResumeAt(0x027EBD54)) return;
L_027EBD54:
            global::NTRModern.ARM7.Scheduler.Cycles += 10;
            /* ldmia sp!, { r3, r4, r5, lr } */ { uint __rrc_sp = ctx.R13;
                ctx.R3 = global::NTRModern.ARM7.Memory.Read32(__rrc_sp);
                ctx.R4 = global::NTRModern.ARM7.Memory.Read32(__rrc_sp + 4);
                ctx.R5 = global::NTRModern.ARM7.Memory.Read32(__rrc_sp + 8);
                ctx.R14 = global::NTRModern.ARM7.Memory.Read32(__rrc_sp + 12);
                global::NTRModern.ARM7.Scheduler.Cycles -= global::LibRecomp.ARM7.CPUTiming.SequentialSaving(__rrc_sp, 4);
                // The bx that follows has no local labels to switch to, so any target other than
                // the entry-time LR that lies between 0x027EBD1A and 0x027EBD5B throws JumpError.
                ctx.R13 = __rrc_sp + 16u; }
            /* bx lr */
            { uint __t = ctx.R14; global::NTRModern.ARM7.Scheduler.Cycles += global::LibRecomp.ARM7.CPUTiming.JumpCycles(__t, (__t & 1u) != 0); if ((__t & 0xFFFFFFFEu) != __rrc_tailR14) { if ((__t & 0xFFFFFFFEu) - 0x027EBD1A < 0x42) throw global::LibRecomp.ARM7.Recomp.JumpError("FUN_027EBD18", 0x027EBD58, __t); { uint __retLR = ctx.R14; global::LibRecomp.ARM7.Recomp.IndirectJump(ctx, __t); global::LibRecomp.ARM7.Recomp.TailJump(ctx, __retLR, __rrc_tailR14); } } ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF); }
        }

        /// <summary>
        /// Recompiled function at 0x027EBD60.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S2223:Non-constant static fields should not be visible", Justification = "Recompilation pattern")]
        public static void FUN_027EBD60(global::LibRecomp.RecompContext ctx)
        {
            global::LibRecomp.ARM7.Recomp.NoteEntry(0x027EBD60);
            uint __rrc_tailR14 = ctx.R14 & 0xFFFFFFFEu;
            global::NTRModern.ARM7.Scheduler.Cycles += 46;
            // block at 0x027EBD60
            global::LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EBD60);
            if (global::NTRModern.ARM7.Scheduler.Cycles >= global::NTRModern.ARM7.Scheduler.NextEvent) global::LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EBD60);
            uint __rrc_frame = ctx.R13;
            /* stmdb sp!, { r3, r4, r5, r6, r7, lr } */ { uint __rrc_sp = __rrc_frame - 24u;
                // Pushes R3 to R7 and LR (24 bytes). None of the loop methods this routine hands
                // off to pops them, so the frame is still in place when control leaves for
                // FUN_027EBEB4 or static_2_027EBEBC.
                global::NTRModern.ARM7.Memory.Write32(__rrc_sp, ctx.R3);
                global::NTRModern.ARM7.Memory.Write32(__rrc_sp + 4, ctx.R4);
                global::NTRModern.ARM7.Memory.Write32(__rrc_sp + 8, ctx.R5);
                global::NTRModern.ARM7.Memory.Write32(__rrc_sp + 12, ctx.R6);
                global::NTRModern.ARM7.Memory.Write32(__rrc_sp + 16, ctx.R7);
                global::NTRModern.ARM7.Memory.Write32(__rrc_sp + 20, ctx.R14);
                global::NTRModern.ARM7.Scheduler.Cycles -= global::LibRecomp.ARM7.CPUTiming.SequentialSaving(__rrc_sp, 6);
                ctx.R13 = __rrc_frame - 24u; }
            /* mov r12, #0x0 */ ctx.R12 = 0;
            /* ldr r0, [DAT_027ebee0] */ ctx.R0 = global::LibRecomp.ARM7.Loads.Word(0x027EBEE0);
            /* ldr r6, [DAT_027ebee4] */ ctx.R6 = global::LibRecomp.ARM7.Loads.Word(0x027EBEE4);
            /* mov r3, r12 */ ctx.R3 = ctx.R12;
            /* mov r1, r12 */ ctx.R1 = ctx.R12;
            // Loop state: R12 = 0 is the mismatch count, R0 the entry table from 0x027EBEE0, R6 a
            // halfword mask table from 0x027EBEE4, and R3 = 0 the pass index. R1 = 0 is copied
            // into R2 as each pass's starting entry.
            global::NTRModern.ARM7.Scheduler.Cycles += 22;
            /* b 0x27ebdd4 */
            { uint __retLR = ctx.R14; Funcs.FUN_027EBDD4(ctx); global::LibRecomp.ARM7.Recomp.TailJump(ctx, __retLR, __rrc_tailR14); }
        }

        /// <summary>
        /// Recompiled function at 0x027EBD7C.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S2223:Non-constant static fields should not be visible", Justification = "Recompilation pattern")]
        public static void static_2_027EBD7C(global::LibRecomp.RecompContext ctx)
        {
            global::LibRecomp.ARM7.Recomp.NoteEntry(0x027EBD7C);
            uint __rrc_tailR14 = ctx.R14 & 0xFFFFFFFEu;
            global::NTRModern.ARM7.Scheduler.Cycles += 18;
            // block at 0x027EBD7C
            global::LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EBD7C);
            if (global::NTRModern.ARM7.Scheduler.Cycles >= global::NTRModern.ARM7.Scheduler.NextEvent) global::LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EBD7C);
            /* mov r4, r3, lsl #0x1 */ ctx.R4 = ctx.R3 << 1;
            /* ldrh r5, [r6, r4] */ ctx.R5 = global::LibRecomp.ARM7.Loads.Halfword(ctx.R6 + ctx.R4);
            /* mov r2, r1 */ ctx.R2 = ctx.R1;
            // Start of pass R3: R5 = halfword R3 of the mask table at R6 (the index is doubled for
            // 2-byte entries) and R2 restarts at R1 = 0. For example, R3 = 2 reads the halfword at
            // R6 + 4.
            global::NTRModern.ARM7.Scheduler.Cycles += 22;
            /* b 0x27ebdc8 */
            { uint __retLR = ctx.R14; Funcs.FUN_027EBDC8(ctx); global::LibRecomp.ARM7.Recomp.TailJump(ctx, __retLR, __rrc_tailR14); }
        }

        /// <summary>
        /// Recompiled function at 0x027EBD8C.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S2223:Non-constant static fields should not be visible", Justification = "Recompilation pattern")]
        public static void static_2_027EBD8C(global::LibRecomp.RecompContext ctx)
        {
            global::LibRecomp.ARM7.Recomp.NoteEntry(0x027EBD8C);
            uint __rrc_tailR14 = ctx.R14 & 0xFFFFFFFEu;
            // Resume lands on the index-advance label 0x027EBDC4.
            if (global::LibRecomp.ARM7.Recomp.HasPendingResume && global::LibRecomp.ARM7.Recomp.TakePendingResume(0x027EBDC4)) goto L_027EBDC4;
            global::NTRModern.ARM7.Scheduler.Cycles += 64;
            // block at 0x027EBD8C
            global::LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EBD8C);
            if (global::NTRModern.ARM7.Scheduler.Cycles >= global::NTRModern.ARM7.Scheduler.NextEvent) global::LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EBD8C);
            /* mov r7, r2, lsl #0x2 */ ctx.R7 = ctx.R2 << 2;
            /* add r4, r0, r2, lsl #0x2 */ ctx.R4 = ctx.R0 + (ctx.R2 << 2);
            /* ldrh r7, [r0, r7] */ ctx.R7 = global::LibRecomp.ARM7.Loads.Halfword(ctx.R0 + ctx.R7);
            /* ldrh r4, [r4, #0x2] */ ctx.R4 = global::LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 2);
            /* add lr, r7, #0x4800000 */ ctx.R14 = ctx.R7 + 75497472;
            /* and r7, r5, r4 */ ctx.R7 = ctx.R5 & ctx.R4;
            /* add lr, lr, #0x8000 */ ctx.R14 = ctx.R14 + 32768;
            /* strh r7, [lr] */ { uint __rrc_ea = ctx.R14;
                // Entry R2 of the table at R0 is 4 bytes, a halfword offset followed by a halfword
                // value; the target is offset + 0x04808000 and the written halfword is value AND
                // R5. For example, entry {0x0040, 0xFFFF} with R5 = 0x00FF writes 0x00FF to
                // 0x04808040. R14 serves as the address register here; the caller's LR is already
                // on the stack from FUN_027EBD60.
                global::NTRModern.ARM7.Memory.Write16(__rrc_ea, unchecked((ushort)ctx.R7)); }
            /* ldrh r4, [lr] */ ctx.R4 = global::LibRecomp.ARM7.Loads.Halfword(ctx.R14);
            /* cmp r4, r7 */
            { uint __rrc_a = ctx.R4; uint __rrc_b = ctx.R7; uint __rrc_r = __rrc_a - __rrc_b; ctx.N = (int)__rrc_r < 0; ctx.Z = __rrc_r == 0; ctx.C = __rrc_a >= __rrc_b; ctx.V = ((int)((__rrc_a ^ __rrc_b) & (__rrc_a ^ __rrc_r)) < 0); }
            // Read-back equal to the written value: move on to the next entry.
            if (ctx.Z) { global::NTRModern.ARM7.Scheduler.Cycles += 22; goto L_027EBDC4; }
            global::NTRModern.ARM7.Scheduler.Cycles += 12;
            /* cmp r12, #0x20 */
            { uint __rrc_a = ctx.R12; uint __rrc_b = 32; uint __rrc_r = __rrc_a - __rrc_b; ctx.N = (int)__rrc_r < 0; ctx.Z = __rrc_r == 0; ctx.C = __rrc_a >= __rrc_b; ctx.V = ((int)((__rrc_a ^ __rrc_b) & (__rrc_a ^ __rrc_r)) < 0); }
            // R12 is incremented after the compare, so the unsigned lower-or-same test uses the
            // count from before this mismatch. Counts 0 to 32 continue, so 33 mismatches are
            // tolerated and the 34th (count 33) tail-jumps to static_2_027EBEBC. R12 is never
            // reset between entries, passes or phases.
            ctx.R12 = ctx.R12 + 1;
            if (!ctx.C || ctx.Z) goto L_027EBDC4;
            global::NTRModern.ARM7.Scheduler.Cycles += 22;
            /* b 0x27ebebc */
            { uint __retLR = ctx.R14; Funcs.static_2_027EBEBC(ctx); global::LibRecomp.ARM7.Recomp.TailJump(ctx, __retLR, __rrc_tailR14); return; }
// Advances to the next entry; reached after a match, after a tolerated mismatch, or on resume.
L_027EBDC4:
            global::NTRModern.ARM7.Scheduler.Cycles += 4;
            /* add r2, r2, #0x1 */ ctx.R2 = ctx.R2 + 1;
            /* b 0x27ebdc8 */
            Funcs.FUN_027EBDC8(ctx);
        }

        /// <summary>
        /// Recompiled function at 0x027EBDC8.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S2223:Non-constant static fields should not be visible", Justification = "Recompilation pattern")]
        public static void FUN_027EBDC8(global::LibRecomp.RecompContext ctx)
        {
            global::LibRecomp.ARM7.Recomp.NoteEntry(0x027EBDC8);
            uint __rrc_tailR14 = ctx.R14 & 0xFFFFFFFEu;
            global::NTRModern.ARM7.Scheduler.Cycles += 8;
            // block at 0x027EBDC8
            global::LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EBDC8);
            if (global::NTRModern.ARM7.Scheduler.Cycles >= global::NTRModern.ARM7.Scheduler.NextEvent) global::LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EBDC8);
            /* cmp r2, #0x1b */
            { uint __rrc_a = ctx.R2; uint __rrc_b = 27; uint __rrc_r = __rrc_a - __rrc_b; ctx.N = (int)__rrc_r < 0; ctx.Z = __rrc_r == 0; ctx.C = __rrc_a >= __rrc_b; ctx.V = ((int)((__rrc_a ^ __rrc_b) & (__rrc_a ^ __rrc_r)) < 0); }
            // Entry bound: each pass covers entries 0 to 26. While R2 < 27 the next entry goes to
            // static_2_027EBD8C; after that R3 advances and FUN_027EBDD4 checks the pass count.
            // Every step between these methods is a nested C# call, so host stack depth grows with
            // each entry processed.
            if (!ctx.C)
            { global::NTRModern.ARM7.Scheduler.Cycles += 22;
                /* b 0x27ebd8c */
                { uint __retLR = ctx.R14; Funcs.static_2_027EBD8C(ctx); global::LibRecomp.ARM7.Recomp.TailJump(ctx, __retLR, __rrc_tailR14); return; } }
            global::NTRModern.ARM7.Scheduler.Cycles += 4;
            /* add r3, r3, #0x1 */ ctx.R3 = ctx.R3 + 1;
            /* b 0x27ebdd4 */
            Funcs.FUN_027EBDD4(ctx);
        }

        /// <summary>
        /// Recompiled function at 0x027EBDD4.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S2223:Non-constant static fields should not be visible", Justification = "Recompilation pattern")]
        public static void FUN_027EBDD4(global::LibRecomp.RecompContext ctx)
        {
            global::LibRecomp.ARM7.Recomp.NoteEntry(0x027EBDD4);
            uint __rrc_tailR14 = ctx.R14 & 0xFFFFFFFEu;
            // Resume lands in the write loop at 0x027EBDE4.
            if (global::LibRecomp.ARM7.Recomp.HasPendingResume && global::LibRecomp.ARM7.Recomp.TakePendingResume(0x027EBDE4)) goto L_027EBDE4;
            global::NTRModern.ARM7.Scheduler.Cycles += 8;
            // block at 0x027EBDD4
            global::LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EBDD4);
            if (global::NTRModern.ARM7.Scheduler.Cycles >= global::NTRModern.ARM7.Scheduler.NextEvent) global::LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EBDD4);
            /* cmp r3, #0x3 */
            { uint __rrc_a = ctx.R3; uint __rrc_b = 3; uint __rrc_r = __rrc_a - __rrc_b; ctx.N = (int)__rrc_r < 0; ctx.Z = __rrc_r == 0; ctx.C = __rrc_a >= __rrc_b; ctx.V = ((int)((__rrc_a ^ __rrc_b) & (__rrc_a ^ __rrc_r)) < 0); }
            // Fewer than three passes done (R3 = 0, 1, 2): start the next pass in
            // static_2_027EBD7C.
            if (!ctx.C)
            { global::NTRModern.ARM7.Scheduler.Cycles += 22;
                /* b 0x27ebd7c */
                { uint __retLR = ctx.R14; Funcs.static_2_027EBD7C(ctx); global::LibRecomp.ARM7.Recomp.TailJump(ctx, __retLR, __rrc_tailR14); return; } }
            // All three passes done: R6 takes a seed pattern from the word at 0x027EBEE8, and R2
            // restarts at 0 for a write pass over the same 27 entries.
            global::NTRModern.ARM7.Scheduler.Cycles += 10;
            /* ldr r6, [DAT_027ebee8] */ ctx.R6 = global::LibRecomp.ARM7.Loads.Word(0x027EBEE8);
            /* mov r2, #0x0 */ ctx.R2 = 0;
L_027EBDE4:
            global::NTRModern.ARM7.Scheduler.Cycles += 78;
            // block at 0x027EBDE4
            global::LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EBDE4);
            // Each step writes with the current pattern R6 and then advances it: R4 = R6 + 0x1234,
            // and the lsl/lsr pair through R14 keeps only the low 16 bits. For example, seed
            // 0xF000 gives 0xF000, then 0x0234, then 0x1468 for entries 0, 1 and 2.
            if (global::NTRModern.ARM7.Scheduler.Cycles >= global::NTRModern.ARM7.Scheduler.NextEvent) global::LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EBDE4);
            /* mov r3, r2, lsl #0x2 */ ctx.R3 = ctx.R2 << 2;
            /* add r4, r0, r2, lsl #0x2 */ ctx.R4 = ctx.R0 + (ctx.R2 << 2);
            /* ldrh r3, [r0, r3] */ ctx.R3 = global::LibRecomp.ARM7.Loads.Halfword(ctx.R0 + ctx.R3);
            /* ldrh r5, [r4, #0x2] */ ctx.R5 = global::LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 2);
            /* add lr, r6, #0x234 */ ctx.R14 = ctx.R6 + 564;
            /* add r3, r3, #0x4800000 */ ctx.R3 = ctx.R3 + 75497472;
            /* add r4, lr, #0x1000 */ ctx.R4 = ctx.R14 + 4096;
            /* add r2, r2, #0x1 */ ctx.R2 = ctx.R2 + 1;
            /* and r5, r6, r5 */ ctx.R5 = ctx.R6 & ctx.R5;
            /* add r3, r3, #0x8000 */ ctx.R3 = ctx.R3 + 32768;
            /* mov lr, r4, lsl #0x10 */ ctx.R14 = ctx.R4 << 16;
            /* strh r5, [r3] */ { uint __rrc_ea = ctx.R3;
                // This loop only writes; the later check phase in static_2_027EBE2C regenerates
                // the same sequence and compares.
                global::NTRModern.ARM7.Memory.Write16(__rrc_ea, unchecked((ushort)ctx.R5)); }
            /* cmp r2, #0x1b */
            { uint __rrc_a = ctx.R2; uint __rrc_b = 27; uint __rrc_r = __rrc_a - __rrc_b; ctx.N = (int)__rrc_r < 0; ctx.Z = __rrc_r == 0; ctx.C = __rrc_a >= __rrc_b; ctx.V = ((int)((__rrc_a ^ __rrc_b) & (__rrc_a ^ __rrc_r)) < 0); }
            // The shifted-down value becomes the next pattern; it is set after the compare, which
            // is harmless because R6 does not affect the flags.
            ctx.R6 = ctx.R14 >> 16;
            // R2 was incremented before the compare, so the loop runs 27 times and the last entry
            // written is 26.
            if (!ctx.C)
            { global::NTRModern.ARM7.Scheduler.Cycles += 22;
                /* b 0x27ebde4 */
                goto L_027EBDE4; }
            // Reloads the same seed, into R5 this time, so the check phase regenerates the
            // identical pattern sequence from entry 0.
            global::NTRModern.ARM7.Scheduler.Cycles += 14;
            /* ldr r5, [DAT_027ebee8] */ ctx.R5 = global::LibRecomp.ARM7.Loads.Word(0x027EBEE8);
            /* mov r2, #0x0 */ ctx.R2 = 0;
            global::NTRModern.ARM7.Scheduler.Cycles += 22;
            /* b 0x27ebe74 */
            { uint __retLR = ctx.R14; Funcs.FUN_027EBE74(ctx); global::LibRecomp.ARM7.Recomp.TailJump(ctx, __retLR, __rrc_tailR14); }
        }

        /// <summary>
        /// Recompiled function at 0x027EBE2C.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S2223:Non-constant static fields should not be visible", Justification = "Recompilation pattern")]
        public static void static_2_027EBE2C(global::LibRecomp.RecompContext ctx)
        {
            global::LibRecomp.ARM7.Recomp.NoteEntry(0x027EBE2C);
            uint __rrc_tailR14 = ctx.R14 & 0xFFFFFFFEu;
            if (global::LibRecomp.ARM7.Recomp.HasPendingResume && global::LibRecomp.ARM7.Recomp.TakePendingResume(0x027EBE60)) goto L_027EBE60;
            global::NTRModern.ARM7.Scheduler.Cycles += 46;
            // block at 0x027EBE2C
            global::LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EBE2C);
            // Reads the halfword now at offset + 0x04808000 and compares it with R5 AND the
            // entry's value, which is what the write loop stored for this entry. R14 is again used
            // as scratch.
            if (global::NTRModern.ARM7.Scheduler.Cycles >= global::NTRModern.ARM7.Scheduler.NextEvent) global::LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EBE2C);
            /* mov r3, r2, lsl #0x2 */ ctx.R3 = ctx.R2 << 2;
            /* ldrh r3, [r0, r3] */ ctx.R3 = global::LibRecomp.ARM7.Loads.Halfword(ctx.R0 + ctx.R3);
            /* add r14, r0, r2, lsl #0x2 */ ctx.R14 = ctx.R0 + (ctx.R2 << 2);
            /* add r3, r3, #0x4800000 */ ctx.R3 = ctx.R3 + 75497472;
            /* add r3, r3, #0x8000 */ ctx.R3 = ctx.R3 + 32768;
            /* ldrh r14, [r14, #0x2] */ ctx.R14 = global::LibRecomp.ARM7.Loads.Halfword(ctx.R14 + 2);
            /* ldrh r4, [r3] */ ctx.R4 = global::LibRecomp.ARM7.Loads.Halfword(ctx.R3);
            /* and r3, r5, r14 */ ctx.R3 = ctx.R5 & ctx.R14;
            /* cmp r4, r3 */
            { uint __rrc_a = ctx.R4; uint __rrc_b = ctx.R3; uint __rrc_r = __rrc_a - __rrc_b; ctx.N = (int)__rrc_r < 0; ctx.Z = __rrc_r == 0; ctx.C = __rrc_a >= __rrc_b; ctx.V = ((int)((__rrc_a ^ __rrc_b) & (__rrc_a ^ __rrc_r)) < 0); }
            // Match: advance the pattern and the entry.
            if (ctx.Z) { global::NTRModern.ARM7.Scheduler.Cycles += 22; goto L_027EBE60; }
            global::NTRModern.ARM7.Scheduler.Cycles += 12;
            /* cmp r12, #0x20 */
            { uint __rrc_a = ctx.R12; uint __rrc_b = 32; uint __rrc_r = __rrc_a - __rrc_b; ctx.N = (int)__rrc_r < 0; ctx.Z = __rrc_r == 0; ctx.C = __rrc_a >= __rrc_b; ctx.V = ((int)((__rrc_a ^ __rrc_b) & (__rrc_a ^ __rrc_r)) < 0); }
            // Same rule as in the first phase, on the same running R12 count: mismatches continue
            // while the earlier count is at most 32, and the next one tail-jumps to
            // static_2_027EBEBC.
            ctx.R12 = ctx.R12 + 1;
            if (!ctx.C || ctx.Z) goto L_027EBE60;
            global::NTRModern.ARM7.Scheduler.Cycles += 22;
            /* b 0x27ebebc */
            { uint __retLR = ctx.R14; Funcs.static_2_027EBEBC(ctx); global::LibRecomp.ARM7.Recomp.TailJump(ctx, __retLR, __rrc_tailR14); return; }
// Next pattern = (R5 + 0x1234) & 0xFFFF, the same step as the write loop, so entry i is checked
// against the i-th pattern.
L_027EBE60:
            global::NTRModern.ARM7.Scheduler.Cycles += 20;
            /* add r3, r5, #0x234 */ ctx.R3 = ctx.R5 + 564;
            /* add r3, r3, #0x1000 */ ctx.R3 = ctx.R3 + 4096;
            /* mov r3, r3, lsl #0x10 */ ctx.R3 = ctx.R3 << 16;
            /* mov r5, r3, lsr #0x10 */ ctx.R5 = ctx.R3 >> 16;
            /* add r2, r2, #0x1 */ ctx.R2 = ctx.R2 + 1;
            /* b 0x27ebe74 */
            Funcs.FUN_027EBE74(ctx);
        }

        /// <summary>
        /// Recompiled function at 0x027EBE74.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Major Code Smell", "S2223:Non-constant static fields should not be visible", Justification = "Recompilation pattern")]
        public static void FUN_027EBE74(global::LibRecomp.RecompContext ctx)
        {
            global::LibRecomp.ARM7.Recomp.NoteEntry(0x027EBE74);
            uint __rrc_tailR14 = ctx.R14 & 0xFFFFFFFEu;
            global::NTRModern.ARM7.Scheduler.Cycles += 8;
            // block at 0x027EBE74
            global::LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EBE74);
            if (global::NTRModern.ARM7.Scheduler.Cycles >= global::NTRModern.ARM7.Scheduler.NextEvent) global::LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EBE74);
            /* cmp r2, #0x1b */
            { uint __rrc_a = ctx.R2; uint __rrc_b = 27; uint __rrc_r = __rrc_a - __rrc_b; ctx.N = (int)__rrc_r < 0; ctx.Z = __rrc_r == 0; ctx.C = __rrc_a >= __rrc_b; ctx.V = ((int)((__rrc_a ^ __rrc_b) & (__rrc_a ^ __rrc_r)) < 0); }
            // Check bound: entries 0 to 26. Once all 27 have been compared, R3 is set to 0 and
            // control goes on to FUN_027EBEB4.
            if (!ctx.C)
            { global::NTRModern.ARM7.Scheduler.Cycles += 22;
                /* b 0x27ebe2c */
                { uint __retLR = ctx.R14; Funcs.static_2_027EBE2C(ctx); global::LibRecomp.ARM7.Recomp.TailJump(ctx, __retLR, __rrc_tailR14); return; } }
            global::NTRModern.ARM7.Scheduler.Cycles += 8;
            /* mov r3, #0x0 */ ctx.R3 = 0;
            global::NTRModern.ARM7.Scheduler.Cycles += 22;
            /* b 0x27ebeb4 */
            { uint __retLR = ctx.R14; Funcs.FUN_027EBEB4(ctx); global::LibRecomp.ARM7.Recomp.TailJump(ctx, __retLR, __rrc_tailR14); }
        }
    }
}
