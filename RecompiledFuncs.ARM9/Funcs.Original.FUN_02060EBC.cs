/*
 * Runs an ARM Thumb routine over a shared RecompContext: it takes a slot selector in R0 and a
 * value in R1, writes the value's low byte into byte tables at an index derived from the selector,
 * and, when the value is new for that slot, updates flag words and calls helpers on fixed-address
 * records for the selector, the previous entry and the new value. A selector of 3 is used directly
 * as the index; any other selector is mapped to an index by calling FUN_0205D68C, repeatedly,
 * because R0 is reused between lookups. Every step adds its cycle cost to Scheduler.Cycles, and
 * every direct call is wrapped in PushActiveCall and PopActiveCall with an unwind check, so an
 * unwind can leave the method early or re-enter it at a labelled resume point. All exits pass
 * through one epilogue that pops the saved registers and either returns to the caller or
 * dispatches on the popped address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its inputs in ctx.R0 (selector, copied to R5) and ctx.R1 (value, copied to R4) and
        /// leaves its results in guest memory. R3 to R7 are restored from the stack on exit, while
        /// R0 to R2 and R12 hold whatever the last step left. The stack frame after the prologue
        /// holds, from SP: at 0 and 4, stack arguments for FUN_0205D920; at 8, a 0/1 flag; at 12, a
        /// call result; at 16, a table word; at 20, the value times 320; at 24 and 28, slots whose
        /// addresses go to FUN_0205BE10; and at 32 and 84, buffers passed to FUN_0205B030.
        /// </summary>
        public static void FUN_02060EBC(RecompContext ctx)
        {
        // Reports entry with the same number that NoteBlock and HandleEvents receive for the first
        // block.
        Recomp.NoteEntry(33951420);
        // The caller's link register with bit 0 cleared. Bit 0 only marks Thumb state, so the
        // epilogue compares against this masked form to tell a normal return from a redirected
        // one.
        uint returnAddress = ctx.R14 & ~1u;
        // When a resume is pending, each key is tried in turn, and a key that TakePendingResume
        // accepts jumps straight to its label, skipping the prologue. The frame and R4, R5 and R7
        // must then already hold what that point expects. Keys that follow calls equal the value
        // passed to PushActiveCall at that call. Keys for branch targets equal the case values in
        // the final switch.
        if (Recomp.HasPendingResume)
        {
                if (Recomp.TakePendingResume(33951438)) goto L0;
                if (Recomp.TakePendingResume(33951442)) goto L1;
                if (Recomp.TakePendingResume(33951462)) goto L2;
                if (Recomp.TakePendingResume(33951468)) goto L3;
                if (Recomp.TakePendingResume(33951476)) goto L4;
                if (Recomp.TakePendingResume(33951478)) goto L5;
                if (Recomp.TakePendingResume(33951512)) goto L6;
                if (Recomp.TakePendingResume(33951522)) goto L7;
                if (Recomp.TakePendingResume(33951580)) goto L8;
                if (Recomp.TakePendingResume(33951600)) goto L9;
                if (Recomp.TakePendingResume(33951644)) goto L10;
                if (Recomp.TakePendingResume(33951652)) goto L11;
                if (Recomp.TakePendingResume(33951674)) goto L12;
                if (Recomp.TakePendingResume(33951686)) goto L13;
                if (Recomp.TakePendingResume(33951694)) goto L14;
                if (Recomp.TakePendingResume(33951702)) goto L15;
                if (Recomp.TakePendingResume(33951706)) goto L16;
                if (Recomp.TakePendingResume(33951716)) goto L17;
                if (Recomp.TakePendingResume(33951724)) goto L18;
                if (Recomp.TakePendingResume(33951736)) goto L19;
                if (Recomp.TakePendingResume(33951742)) goto L20;
                if (Recomp.TakePendingResume(33951760)) goto L21;
                if (Recomp.TakePendingResume(33951808)) goto L22;
                if (Recomp.TakePendingResume(33951814)) goto L23;
                if (Recomp.TakePendingResume(33951846)) goto L24;
                if (Recomp.TakePendingResume(33951890)) goto L25;
                if (Recomp.TakePendingResume(33951898)) goto L26;
                if (Recomp.TakePendingResume(33951926)) goto L27;
                if (Recomp.TakePendingResume(33951966)) goto L28;
                if (Recomp.TakePendingResume(33951978)) goto L29;
                if (Recomp.TakePendingResume(33951986)) goto L30;
                if (Recomp.TakePendingResume(33951994)) goto L31;
                if (Recomp.TakePendingResume(33951998)) goto L32;
                if (Recomp.TakePendingResume(33952004)) goto L33;
                if (Recomp.TakePendingResume(33952032)) goto L34;
                if (Recomp.TakePendingResume(33952044)) goto L35;
                if (Recomp.TakePendingResume(33952052)) goto L36;
                if (Recomp.TakePendingResume(33952070)) goto L37;
                if (Recomp.TakePendingResume(33952080)) goto L38;
                if (Recomp.TakePendingResume(33952092)) goto L39;
                if (Recomp.TakePendingResume(33952104)) goto L40;
                if (Recomp.TakePendingResume(33952116)) goto L41;
                if (Recomp.TakePendingResume(33952120)) goto L42;
        }
            // Charges fetch cycles for the entry block; the two calls split its instructions
            // between two address ranges.
            Scheduler.Cycles += CPUTiming.FetchCycles(33951392, 2, thumb: true) + CPUTiming.FetchCycles(33951424, 5, thumb: true);
            Recomp.NoteBlock(ctx, 33951420);

            // Pending scheduler events are handled only here, at entry. The rest of the method
            // only adds cycles and never checks NextEvent again.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33951420);

            // The push of R3 to R7 and LR is done as six stores below the current SP before SP
            // moves, with the lowest register at the lowest address. This is the order the
            // epilogue reads them back in.
            Write32(ctx.R13 - 24, ctx.R3);
            Write32(ctx.R13 - 20, ctx.R4);
            Write32(ctx.R13 - 16, ctx.R5);
            Write32(ctx.R13 - 12, ctx.R6);
            Write32(ctx.R13 - 8, ctx.R7);
            // stmdb sp!, { r3, r4, r5, r6, r7, lr }
            Write32(ctx.R13 - 4, ctx.R14);
            // Subtracts the saving that sequential access gives for a six-word store burst.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 24, 6, true);
            // SP drops by 24 for the pushed block and then by 136 for locals; the highest local
            // byte read is at SP+134.
            ctx.R13 -= 24;
            // sub sp, #136
            ctx.R13 -= 136;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // mov r4, r1
            ctx.R4 = ctx.R1;
            // Charges the literal-pool read, whose word is inlined as the constant on the next
            // line. R7 keeps this base for the whole routine, and its halfword at offset 30 is the
            // zero/non-zero switch that most later branches consult.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952124);
            // ldr r7, [pc + #0x1148]
            ctx.R7 = 35242104;
            // cmp r5, #3
            {
                // Full flag set for cmp r5, #3: N and Z come from the difference, C is set when
                // there is no borrow (unsigned R5 >= 3), and V is set when the operand signs
                // differ and the result sign differs from R5.
                uint _x0 = ctx.R5;
                uint _x1 = 3;
                uint _x2 = _x0 - _x1;
                ctx.N = (int)_x2 < 0;
                ctx.Z = _x2 == 0;
                ctx.C = _x0 >= _x1;
                ctx.V = (int)((_x0 ^ _x1) & (_x0 ^ _x2)) < 0;
            }
            // bne +#6
            if (!ctx.Z)
            {
                // A selector other than 3 goes to L0 to get its index from FUN_0205D68C.
                Scheduler.Cycles += CPUTiming.JumpCycles(33951438, true);
                goto L0;
            }
// Selector 3 path: index 3 goes straight into R0 and the index call is skipped.
Scheduler.Cycles += CPUTiming.FetchCycles(33951424, 2, thumb: true);
            // mov r0, #3
            ctx.R0 = 3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33951442, true);
            goto L1;

        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951424, 2, thumb: true);
            // bl +#0x1c247e
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036, true);
            // The return address is the call-site key plus one, with bit 0 marking a Thumb return:
            // 33951442 becomes 33951443.
            ctx.R14 = 33951443;
            // Records this call site under the same key that TakePendingResume uses for L1.
            Recomp.PushActiveCall(33951442);
            FUN_0205D68C(ctx);
            Recomp.PopActiveCall();
            // After the callee returns, an unwind that does not resume in this frame makes the
            // method return at once. The epilogue is skipped, so the stack frame and saved
            // registers are left as they are.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951442))
            {
                return;
            }
        // R0 here holds the slot index, either 3 or the result of FUN_0205D68C.
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951424, 6, thumb: true);
            // The strb that follows stores only the low byte of R4 into the first byte table at
            // the slot index. This write happens before the value is checked and is kept even when
            // the routine exits early.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952128);
            // ldr r1, [pc + #0x1160]
            ctx.R1 = 35256324;
            // strb r4, [r1, r0]
            Write8(ctx.R1 + ctx.R0, (byte)ctx.R4);
            // mov r0, #0
            ctx.R0 = 0;
            // mvn r0, r0
            ctx.R0 = ~ctx.R0;
            // cmp r4, r0
            {
                // Compares the value with -1; the mvn of 0 gave 0xFFFFFFFF.
                uint _en = ctx.R4;
                uint _eo = ctx.R0;
                uint _ep = _en - _eo;
                ctx.N = (int)_ep < 0;
                ctx.Z = _ep == 0;
                ctx.C = _en >= _eo;
                ctx.V = (int)((_en ^ _eo) & (_en ^ _ep)) < 0;
            }
            // ble +#0xe
            if (ctx.Z || (ctx.N != ctx.V))
            {
                // ble is a signed less-or-equal, so any value that is negative as a 32-bit int
                // exits through L4. R4 = 0xFFFFFFFF gives a difference of 0 with Z set and exits.
                // R4 = 5 gives 6 with N and V clear and continues.
                Scheduler.Cycles += CPUTiming.JumpCycles(33951476, true);
                goto L4;
            }
            // The value is non-negative. The slot index is recomputed because R0 now holds the -1
            // constant.
            Scheduler.Cycles += CPUTiming.FetchCycles(33951424, 1, thumb: true) + CPUTiming.FetchCycles(33951456, 1, thumb: true);
            // cmp r5, #3
            {
                // bne reads only Z, and only Z is updated by this compare; N, C and V keep their
                // earlier values.
                uint _eq = ctx.R5 - 3;
                ctx.Z = _eq == 0;
            }
            // bne +#6
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33951462, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33951456, 2, thumb: true);
            // mov r0, #3
            ctx.R0 = 3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33951468, true);
            goto L3;

        // mov r0, r5 followed by adding zero leaves R0 equal to R5. C and V come out false, and N
        // and Z follow R5; the same pattern recurs before many calls below.
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951456, 3, thumb: true);
            // mov r0, r5
            uint _er = ctx.R5;
            // mov r1, #0
            uint _es = 0;
            // add r0, r1
            uint _et = _er + _es;
            // These flags are those of the Thumb add; later code overwrites them before any branch
            // reads them.
            ctx.N = (int)_et < 0;
            ctx.Z = _et == 0;
            ctx.C = _et < _er;
            ctx.V = (int)((_er ^ _et) & (_es ^ _et)) < 0;
            ctx.R0 = _et;
        // bl +#0x1c246a
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036, true);
            // Same index call as at L0; its R0 result is the slot index that L3 uses.
            ctx.R14 = 33951469;
            Recomp.PushActiveCall(33951468);
            FUN_0205D68C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951468))
            {
                return;
            }
        // L3 compares the value with the slot's entry in a second byte table, read at the same
        // index used for the first table.
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951456, 4, thumb: true);
            // Literal-pool charge for the second byte table base, which R1 receives next.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952132);
            // ldr r1, [pc + #0x1150]
            ctx.R1 = 35242200;
            // ldsb r0, [r1, r0]
            ctx.R0 = (uint)(sbyte)Read8(ctx.R1 + ctx.R0);
            // cmp r4, r0
            {
                // ldsb sign-extends the entry, so a stored byte 0xFF reads back as -1. Because R4
                // is non-negative here, equality is possible only for values 0 to 127 whose byte
                // matches.
                uint _eu = ctx.R4;
                uint _ev = ctx.R0;
                uint _ew = _eu - _ev;
                ctx.N = (int)_ew < 0;
                ctx.Z = _ew == 0;
                ctx.C = _eu >= _ev;
                ctx.V = (int)((_eu ^ _ev) & (_eu ^ _ew)) < 0;
            }
            // bne +#8
            if (!ctx.Z)
            {
                // The entry differs from the value, so the state is updated from L5.
                Scheduler.Cycles += CPUTiming.JumpCycles(33951478, true);
                goto L5;
            }

        // Reached when the value is negative or already equals the stored entry. All updates are
        // skipped and control goes to the epilogue.
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951456, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33952120, true);
            goto L42;

        // L5 starts the update for a value that changes the slot.
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951456, 5, thumb: true) + CPUTiming.FetchCycles(33951488, 4, thumb: true);
            // Read-modify-write of a halfword: bit 9 (2 << 8 = 0x200) is ORed in and stored back
            // after the compare below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952136);
            // ldr r0, [pc + #0x1164]
            ctx.R0 = 35243164;
            // ldrh r1, [r0, #0]
            ctx.R1 = Loads.Halfword(ctx.R0);
            // mov r0, #2
            ctx.R0 = 2;
            // lsl r0, r0, #8
            ctx.R0 = ctx.R0 << 8;
            // orr r1, r0
            ctx.R1 = ctx.R1 | ctx.R0;
            // The same literal is reloaded because R0 was reused for the 0x200 mask.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952136);
            // ldr r0, [pc + #0x115c]
            ctx.R0 = 35243164;
            // cmp r4, #9
            {
                // The compare with 9 comes before the halfword store, which does not touch flags,
                // so the bne after it still tests R4 == 9. Only Z and V are updated.
                uint _ex = ctx.R4;
                uint _ey = 9;
                uint _ez = _ex - _ey;
                ctx.Z = _ez == 0;
                ctx.V = (int)((_ex ^ _ey) & (_ex ^ _ez)) < 0;
            }
            // strh r1, [r0, #0]
            Write16(ctx.R0, (ushort)ctx.R1);
            // bne +#0xe
            if (!ctx.Z)
            {
                // Any value other than 9 skips the extra step for 9.
                Scheduler.Cycles += CPUTiming.JumpCycles(33951522, true);
                goto L7;
            }
            // Value 9: tests bit 9 of the halfword at offset 16 of a second base. That base is
            // loaded into R6 and reused at L6.
            Scheduler.Cycles += CPUTiming.FetchCycles(33951488, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952140);
            // ldr r6, [pc + #0x1164]
            ctx.R6 = 35243292;
            // ldrh r0, [r6, #0x10]
            ctx.R0 = Loads.Halfword(ctx.R6 + 16);
            // lsl r0, r0, #0x16
            ctx.R0 = ctx.R0 << 22;
            // lsr r0, r0, #0x1f
            {
                // lsl #22 then lsr #31 isolates bit 9 (31 - 22 = 9). Halfword 0x0200 gives
                // 0x80000000 after the left shift and 1 after the right shift. C takes bit 30 of
                // the shifted value, the last bit shifted out.
                uint _a0 = ctx.R0 >> 31;
                ctx.Z = _a0 == 0;
                ctx.C = (ctx.R0 & 0x40000000) != 0;
                ctx.R0 = _a0;
            }
            // bne +#4
            if (!ctx.Z)
            {
                // Bit 9 is already set, so the call and the write are skipped.
                Scheduler.Cycles += CPUTiming.JumpCycles(33951522, true);
                goto L7;
            }
            // Bit 9 is clear: FUN_02079684 is called with 19 in R0, and L6 then sets the bit.
            Scheduler.Cycles += CPUTiming.FetchCycles(33951488, 3, thumb: true);
            // mov r0, #0x13
            uint _a1 = 19;
            ctx.N = (int)_a1 < 0;
            ctx.Z = _a1 == 0;
            ctx.R0 = _a1;
        // bl +#0x1db2e0
            Scheduler.Cycles += CPUTiming.JumpCycles(34051716, true);
            ctx.R14 = 33951513;
            Recomp.PushActiveCall(33951512);
            FUN_02079684(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951512))
            {
                return;
            }
        // The halfword at R6+16 is read again after the call rather than reused, so whatever the
        // call left there is kept when bit 9 is ORed in.
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951488, 4, thumb: true) + CPUTiming.FetchCycles(33951520, 1, thumb: true);
            // mov r0, #2
            ctx.R0 = 2;
            // ldrh r1, [r6, #0x10]
            ctx.R1 = Loads.Halfword(ctx.R6 + 16);
            // lsl r0, r0, #8
            ctx.R0 = ctx.R0 << 8;
            // orr r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;
            // strh r0, [r6, #0x10]
            Write16(ctx.R6 + 16, (ushort)ctx.R0);

        // L7 splits on the selector: 3 continues here and every other selector goes to L19. Both
        // paths first handle the slot's previous entry, if it is not -1, and then the new value.
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951520, 2, thumb: true);
            // cmp r5, #3
            {
                uint _a2 = ctx.R5 - 3;
                ctx.Z = _a2 == 0;
            }
            // bne +#0xc
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33951736, true);
                goto L19;
            }
            // Reads entry 3 of the second byte table as the previous entry p; this path writes
            // that entry only at L8. R0 becomes 3 - 4 = 0xFFFFFFFF for the -1 test.
            Scheduler.Cycles += CPUTiming.FetchCycles(33951520, 6, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952144);
            // ldr r1, [pc + #0x10b4]
            ctx.R1 = 35242200;
            // mov r0, #3
            ctx.R0 = 3;
            // ldsb r3, [r1, r0]
            ctx.R3 = (uint)(sbyte)Read8(ctx.R1 + ctx.R0);
            // sub r0, #4
            ctx.R0 = ctx.R0 - 4;
            // cmp r3, r0
            {
                uint _a3 = ctx.R3 - ctx.R0;
                ctx.Z = _a3 == 0;
            }
            // beq +#6
            if (ctx.Z)
            {
                // An entry of -1 marks no previous value, and the FUN_0205D920 call for it is
                // skipped.
                Scheduler.Cycles += CPUTiming.JumpCycles(33951580, true);
                goto L8;
            }
            // Builds a six-argument call for the previous entry p. The registers get R0 = 35243164
            // + 16p, R1 = the word at R7+88, R2 = 35244460 + 320*3 and R3 = 35245740 + 320p. The
            // stack gets [SP] = word p of the table at 35242664 and [SP+4] = the R7+30 halfword.
            // Example p = 2: R0 = 35243196 and R3 = 35246380. R5 is overwritten with 960, since
            // the selector is known to be 3.
            Scheduler.Cycles += CPUTiming.FetchCycles(33951520, 7, thumb: true) + CPUTiming.FetchCycles(33951552, 14, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952148);
            // ldr r0, [pc + #0x10ac]
            ctx.R0 = 35242664;
            // lsl r6, r3, #2
            ctx.R6 = ctx.R3 << 2;
            // ldr r0, [r0, r6]
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R6);
            // lsl r2, r5, #2
            ctx.R2 = ctx.R5 << 2;
            // str r0, [sp]
            Write32(ctx.R13, ctx.R0);
            // ldrh r0, [r7, #0x1e]
            ctx.R0 = Loads.Halfword(ctx.R7 + 30);
            // add r2, r5, r2
            ctx.R2 = ctx.R5 + ctx.R2;
            // lsl r5, r2, #6
            ctx.R5 = ctx.R2 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952152);
            // ldr r2, [pc + #0x102c]
            ctx.R2 = 35244460;
            // str r0, [sp, #4]
            Write32(ctx.R13 + 4, ctx.R0);
            // lsl r1, r3, #4
            ctx.R1 = ctx.R3 << 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952136);
            // ldr r0, [pc + #0x1014]
            ctx.R0 = 35243164;
            // add r2, r5
            ctx.R2 = ctx.R2 + ctx.R5;
            // add r3, r6
            ctx.R3 = ctx.R3 + ctx.R6;
            // add r0, r1
            ctx.R0 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952156);
            // ldr r5, [pc + #0x102c]
            ctx.R5 = 35245740;
            // lsl r3, r3, #6
            ctx.R3 = ctx.R3 << 6;
            // ldr r1, [r7, #0x58]
            ctx.R1 = Loads.Word(ctx.R7 + 88);
            {
                // add r3, r5 with flags: R3 = 35245740 + ((p + 4p) << 6) = 35245740 + 320p.
                uint _a4 = ctx.R5;
                uint _a5 = ctx.R3;
                uint _a6 = _a4 + _a5;
                ctx.N = (int)_a6 < 0;
                ctx.Z = _a6 == 0;
                ctx.C = _a6 < _a4;
                ctx.V = (int)((_a4 ^ _a6) & (_a5 ^ _a6)) < 0;
                ctx.R3 = _a6;
            }
        // bl +#0x1c01be
            Scheduler.Cycles += CPUTiming.JumpCycles(33937696, true);
            ctx.R14 = 33951581;
            Recomp.PushActiveCall(33951580);
            FUN_0205D920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951580))
            {
                return;
            }
        // L8: R6 = word b of the table at 35242664, an object used at L17. Entry 3 of the second
        // byte table becomes the low byte of b.
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951552, 2, thumb: true) + CPUTiming.FetchCycles(33951584, 7, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952148);
            // ldr r0, [pc + #0x1094]
            ctx.R0 = 35242664;
            // lsl r1, r4, #2
            ctx.R1 = ctx.R4 << 2;
            // ldr r6, [r0, r1]
            ctx.R6 = Loads.Word(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952144);
            // ldr r0, [pc + #0x1088]
            ctx.R0 = 35242200;
            // mov r2, #1
            ctx.R2 = 1;
            // strb r4, [r0, #3]
            Write8(ctx.R0 + 3, (byte)ctx.R4);
            // ldrh r0, [r7, #0x1e]
            ctx.R0 = Loads.Halfword(ctx.R7 + 30);
            // cmp r0, #0
            uint _a7 = ctx.R0;
            // R2 ends as 1 when the R7+30 halfword is zero and 0 otherwise, because beq skips the
            // mov that clears it.
            ctx.Z = _a7 == 0;
            // beq +#4
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33951600, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33951584, 1, thumb: true);
            // mov r2, #0
            ctx.R2 = 0;

        // R5 = 35245740 + 320b, computed as (b + 4b) << 6; for example, b = 2 gives 35246380. R5
        // keeps this record address through L18.
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951584, 8, thumb: true) + CPUTiming.FetchCycles(33951616, 14, thumb: true);
            // lsl r1, r4, #2
            ctx.R1 = ctx.R4 << 2;
            // add r1, r4, r1
            ctx.R1 = ctx.R4 + ctx.R1;
            // mov r3, #1
            ctx.R3 = 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952156);
            // ldr r0, [pc + #0xfc4]
            ctx.R0 = 35245740;
            // lsl r1, r1, #6
            ctx.R1 = ctx.R1 << 6;
            // add r5, r0, r1
            ctx.R5 = ctx.R0 + ctx.R1;
            // lsl r3, r3, #8
            ctx.R3 = ctx.R3 << 8;
            // ldr r1, [r5, r3]
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R3);
            // The word at offset 256 of the record (1 << 8) is ANDed with the constant mask. Bit 0
            // of R2 is then ORed in at bit 11: << 28 moves it to bit 28 and >> 17 moves it to bit
            // 11, giving 0 or 0x800.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952160);
            // ldr r0, [pc + #0xf94]
            ctx.R0 = 4294936575;
            // and r0, r1
            ctx.R0 = ctx.R0 & ctx.R1;
            // lsl r1, r2, #0x1c
            ctx.R1 = ctx.R2 << 28;
            // lsr r1, r1, #0x11
            ctx.R1 = ctx.R1 >> 17;
            // orr r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;
            // str r0, [r5, r3]
            Write32(ctx.R5 + ctx.R3, ctx.R0);
            // The halfword at offset 28 of the record is set to the constant 33707.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952164);
            // ldr r0, [pc + #0xf84]
            ctx.R0 = 33707;
            // mov r1, #0
            ctx.R1 = 0;
            // strh r0, [r5, #0x1c]
            Write16(ctx.R5 + 28, (ushort)ctx.R0);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            {
                // FUN_02032B14 gets R0 = record + 68 with R1 and R2 zero. C and V come from the
                // add, and N and Z come from the zero moved into R2.
                uint _a8 = ctx.R0;
                uint _a9 = 68;
                uint _aa = _a8 + _a9;
                ctx.C = _aa < _a8;
                ctx.V = (int)((_a8 ^ _aa) & (_a9 ^ _aa)) < 0;
                ctx.R0 = _aa;
            }
            uint _ab = 0;
            ctx.N = (int)_ab < 0;
            ctx.Z = _ab == 0;
            // mov r2, #0
            ctx.R2 = _ab;
        // bl +#0x181484
            Scheduler.Cycles += CPUTiming.JumpCycles(33762068, true);
            ctx.R14 = 33951645;
            Recomp.PushActiveCall(33951644);
            FUN_02032B14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951644))
            {
                return;
            }
        // Calls FUN_02035FD8 on the record with R1 = 1.
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951616, 2, thumb: true) + CPUTiming.FetchCycles(33951648, 2, thumb: true);
            // mov r0, r5
            uint _ac = ctx.R5;
            // mov r1, #0
            uint _ad = 0;
            // add r0, r1
            uint _ae = _ac + _ad;
            ctx.C = _ae < _ac;
            ctx.V = (int)((_ac ^ _ae) & (_ad ^ _ae)) < 0;
            ctx.R0 = _ae;
            uint _af = 1;
            ctx.N = (int)_af < 0;
            ctx.Z = _af == 0;
            // mov r1, #1
            ctx.R1 = _af;
        // bl +#0x1e518
            Scheduler.Cycles += CPUTiming.JumpCycles(33775576, true);
            ctx.R14 = 33951653;
            Recomp.PushActiveCall(33951652);
            FUN_02035FD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951652))
            {
                return;
            }
        // Branches on the R7+30 halfword. Non-zero builds R1 and R2 through FUN_0205B030 and
        // FUN_0205BE10. Zero takes R1 from offset 48 of the block at 34601356 and sets R2 = 0.
        // Both paths meet at L15.
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951648, 3, thumb: true);
            // ldrh r0, [r7, #0x1e]
            ctx.R0 = Loads.Halfword(ctx.R7 + 30);
            // cmp r0, #0
            uint _b0 = ctx.R0;
            ctx.Z = _b0 == 0;
            // beq +#0xe
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33951694, true);
                goto L14;
            }
            // Offset into a halfword table with 598-byte entries: R2 = b * 598 (b = 2 gives 1196),
            // and R1 = the halfword at 35265440 + R2.
            Scheduler.Cycles += CPUTiming.FetchCycles(33951648, 8, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952168);
            // ldr r1, [pc + #0xedc]
            ctx.R1 = 598;
            // mov r2, r4
            uint _b1 = ctx.R4;
            // mov r0, #0
            uint _b2 = 0;
            // add r2, r0
            uint _b3 = _b1 + _b2;
            ctx.C = _b3 < _b1;
            ctx.V = (int)((_b1 ^ _b3) & (_b2 ^ _b3)) < 0;
            ctx.R2 = _b3;
            // mul r2, r1
            uint _b4 = ctx.R1 * ctx.R2;
            ctx.R2 = _b4;
            // mul sets only N and Z here; C and V keep the values from the preceding add.
            ctx.N = (int)_b4 < 0;
            ctx.Z = _b4 == 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952172);
            // ldr r1, [pc + #0xed0]
            ctx.R1 = 35265440;
            // add r0, sp, #0x54
            ctx.R0 = ctx.R13 + 84;
            // ldrh r1, [r2, r1]
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
        // bl +#0x1bdfbc
            Scheduler.Cycles += CPUTiming.JumpCycles(33927216, true);
            // Calls FUN_0205B030 with the buffer at SP+84 and that halfword.
            ctx.R14 = 33951675;
            Recomp.PushActiveCall(33951674);
            FUN_0205B030(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951674))
            {
                return;
            }
        // Reads the byte at SP+134, which is offset 50 (116 + 18 - 84) into the buffer whose
        // address went to FUN_0205B030. SP+28 is passed in R1 to FUN_0205BE10.
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951648, 3, thumb: true) + CPUTiming.FetchCycles(33951680, 3, thumb: true);
            // add r0, sp, #0x74
            ctx.R0 = ctx.R13 + 116;
            // ldrb r0, [r0, #0x12]
            ctx.R0 = Read8(ctx.R0 + 18);
            // add r1, sp, #0x1c
            ctx.R1 = ctx.R13 + 28;
            // mov r2, #0
            uint _b5 = 0;
            ctx.N = (int)_b5 < 0;
            ctx.Z = _b5 == 0;
            ctx.R2 = _b5;
        // bl +#0x1ba488
            Scheduler.Cycles += CPUTiming.JumpCycles(33930768, true);
            ctx.R14 = 33951687;
            Recomp.PushActiveCall(33951686);
            FUN_0205BE10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951686))
            {
                return;
            }
        // FUN_0205BE10's result becomes R1, the record goes back into R0, and R2 is the word read
        // from SP+28, the slot whose address that call received.
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951680, 4, thumb: true);
            // mov r1, r0
            ctx.R1 = ctx.R0;
            // mov r0, r5
            uint _b6 = ctx.R5;
            // mov r2, #0
            uint _b7 = 0;
            // add r0, r2
            uint _b8 = _b6 + _b7;
            ctx.N = (int)_b8 < 0;
            ctx.Z = _b8 == 0;
            ctx.C = _b8 < _b6;
            ctx.V = (int)((_b6 ^ _b8) & (_b7 ^ _b8)) < 0;
            ctx.R0 = _b8;
            ctx.R2 = Loads.Word(ctx.R13 + 28);
            // b +#0x4
            Scheduler.Cycles += CPUTiming.JumpCycles(33951702, true);
            goto L15;

        // Zero-halfword alternative: no lookup is made; R1 is the word at 34601356 + 48 and R2 =
        // 0.
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951680, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952176);
            // ldr r1, [pc + #0xeb0]
            ctx.R1 = 34601356;
            // mov r0, r5
            uint _b9 = ctx.R5;
            // mov r2, #0
            uint _ba = 0;
            // add r0, r2
            uint _bb = _b9 + _ba;
            ctx.C = _bb < _b9;
            ctx.V = (int)((_b9 ^ _bb) & (_ba ^ _bb)) < 0;
            ctx.R0 = _bb;
            // ldr r1, [r1, #0x30]
            ctx.R1 = Loads.Word(ctx.R1 + 48);
            uint _bc = 0;
            ctx.N = (int)_bc < 0;
            ctx.Z = _bc == 0;
            // mov r2, #0
            ctx.R2 = _bc;

        // Both branches meet to call FUN_0205D78C with the record in R0.
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951680, 2, thumb: true);
        // bl +#0x1bbdc4
            Scheduler.Cycles += CPUTiming.JumpCycles(33937292, true);
            ctx.R14 = 33951707;
            Recomp.PushActiveCall(33951706);
            FUN_0205D78C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951706))
            {
                return;
            }
        // R1 = 1 when the halfword is zero and 0 otherwise, the same inverse flag as R2 before L9.
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951680, 3, thumb: true) + CPUTiming.FetchCycles(33951712, 1, thumb: true);
            // ldrh r0, [r7, #0x1e]
            ctx.R0 = Loads.Halfword(ctx.R7 + 30);
            // mov r1, #1
            ctx.R1 = 1;
            // cmp r0, #0
            uint _bd = ctx.R0;
            ctx.Z = _bd == 0;
            // beq +#2
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33951716, true);
                goto L17;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33951712, 1, thumb: true);
            // mov r1, #0
            ctx.R1 = 0;

        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951712, 4, thumb: true);
            {
                // R0 = R6, the object word loaded from the 35242664 table at L8.
                uint _be = ctx.R6;
                uint _bf = 0;
                uint _c0 = _be + _bf;
                ctx.N = (int)_c0 < 0;
                ctx.Z = _c0 == 0;
                ctx.C = _c0 < _be;
                ctx.V = (int)((_be ^ _c0) & (_bf ^ _c0)) < 0;
                ctx.R0 = _c0;
            }
            // ldr r2, [r0, #0]
            ctx.R2 = Loads.Word(ctx.R0);
            // ldr r2, [r2, #0x34]
            ctx.R2 = Loads.Word(ctx.R2 + 52);
            // Calls through a pointer: the object's first word is a table address, and the
            // function pointer at offset 52 of that table is resolved by LookupFunc and invoked
            // with R0 = object and R1 = flag. JumpCycles takes the Thumb state from bit 0 of the
            // pointer.
            uint _bg = ctx.R2;
            ctx.R14 = 33951725;
            Scheduler.Cycles += CPUTiming.JumpCycles(_bg, (_bg & 1) != 0);
            ctx.R14 = 33951725;
            Recomp.LookupFunc(_bg).Invoke(ctx);
            // This indirect call has no PushActiveCall, but the unwind check still uses the call's
            // own key.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951724))
            {
                return;
            }
        // Arguments for the shared tail call: R0 = 35243164 + 16b, R1 = the value's record, and R2
        // = the R7+30 halfword.
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951712, 6, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952136);
            // ldr r0, [pc + #0xe90]
            ctx.R0 = 35243164;
            // lsl r1, r4, #4
            ctx.R1 = ctx.R4 << 4;
            // add r0, r1
            ctx.R0 = ctx.R0 + ctx.R1;
            {
                uint _c2 = ctx.R5;
                uint _c3 = 0;
                uint _c4 = _c2 + _c3;
                ctx.N = (int)_c4 < 0;
                ctx.Z = _c4 == 0;
                ctx.C = _c4 < _c2;
                ctx.V = (int)((_c2 ^ _c4) & (_c3 ^ _c4)) < 0;
                ctx.R1 = _c4;
            }
            // ldrh r2, [r7, #0x1e]
            ctx.R2 = Loads.Halfword(ctx.R7 + 30);
            // b +#0x398
            Scheduler.Cycles += CPUTiming.JumpCycles(33952116, true);
            goto L41;

        // L19 handles selectors other than 3; it first gets the slot index to look up the previous
        // entry.
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951712, 3, thumb: true);
            // mov r0, r5
            uint _c1 = ctx.R5;
            // mov r2, #0
            uint _c5 = 0;
            // add r0, r2
            uint _c6 = _c1 + _c5;
            ctx.N = (int)_c6 < 0;
            ctx.Z = _c6 == 0;
            ctx.C = _c6 < _c1;
            ctx.V = (int)((_c1 ^ _c6) & (_c5 ^ _c6)) < 0;
            ctx.R0 = _c6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036, true);
            ctx.R14 = 33951743;
            Recomp.PushActiveCall(33951742);
            FUN_0205D68C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951742))
            {
                return;
            }
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951712, 1, thumb: true) + CPUTiming.FetchCycles(33951744, 5, thumb: true);
            // R6 keeps the second byte table base for the read at L21.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952132);
            // ldr r6, [pc + #0xe48]
            ctx.R6 = 35242200;
            // ldsb r1, [r6, r0]
            ctx.R1 = (uint)(sbyte)Read8(ctx.R6 + ctx.R0);
            // mov r0, #0
            ctx.R0 = 0;
            // mvn r0, r0
            ctx.R0 = ~ctx.R0;
            // cmp r1, r0
            {
                // R0 is -1 from the mvn. An entry of -1 means no previous value and skips to L22.
                uint _c7 = ctx.R1 - ctx.R0;
                ctx.Z = _c7 == 0;
            }
            // beq +#6
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33951808, true);
                goto L22;
            }
            // R0 was overwritten by the -1 constant, so the index is fetched again from
            // FUN_0205D68C.
            Scheduler.Cycles += CPUTiming.FetchCycles(33951744, 3, thumb: true);
            // mov r0, r5
            uint _c8 = ctx.R5;
            // mov r2, #0
            uint _c9 = 0;
            // add r0, r2
            uint _ca = _c8 + _c9;
            ctx.N = (int)_ca < 0;
            ctx.Z = _ca == 0;
            ctx.C = _ca < _c8;
            ctx.V = (int)((_c8 ^ _ca) & (_c9 ^ _ca)) < 0;
            ctx.R0 = _ca;
        // bl +#0x1bbd88
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036, true);
            ctx.R14 = 33951761;
            Recomp.PushActiveCall(33951760);
            FUN_0205D68C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951760))
            {
                return;
            }
        // L21: reads the previous entry p sign-extended and builds the FUN_0205D920 arguments as
        // on the slot-3 path, but with R2 = 35244460 + 320 * selector. Example selector 1, p = 0:
        // R0 = 35243164, R2 = 35244780 and R3 = 35245740.
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951744, 8, thumb: true) + CPUTiming.FetchCycles(33951776, 16, thumb: true);
            // ldsb r6, [r6, r0]
            ctx.R6 = (uint)(sbyte)Read8(ctx.R6 + ctx.R0);
            // lsl r2, r5, #2
            ctx.R2 = ctx.R5 << 2;
            // add r2, r5, r2
            ctx.R2 = ctx.R5 + ctx.R2;
            // lsl r0, r6, #2
            ctx.R0 = ctx.R6 << 2;
            // lsl r3, r2, #6
            ctx.R3 = ctx.R2 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952152);
            // ldr r2, [pc + #0xe10]
            ctx.R2 = 35244460;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952148);
            // ldr r1, [pc + #0xde8]
            ctx.R1 = 35242664;
            // mov r12, r0
            ctx.R12 = ctx.R0;
            // ldr r0, [r1, r0]
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            // add r2, r3
            ctx.R2 = ctx.R2 + ctx.R3;
            // str r0, [sp]
            Write32(ctx.R13, ctx.R0);
            // ldrh r0, [r7, #0x1e]
            ctx.R0 = Loads.Halfword(ctx.R7 + 30);
            // mov r3, r12
            ctx.R3 = ctx.R12;
            // add r3, r6, r3
            ctx.R3 = ctx.R6 + ctx.R3;
            // str r0, [sp, #4]
            Write32(ctx.R13 + 4, ctx.R0);
            // lsl r1, r6, #4
            ctx.R1 = ctx.R6 << 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952136);
            // ldr r0, [pc + #0xdb8]
            ctx.R0 = 35243164;
            // lsl r6, r3, #6
            ctx.R6 = ctx.R3 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952156);
            // ldr r3, [pc + #0xde4]
            ctx.R3 = 35245740;
            // add r0, r1
            ctx.R0 = ctx.R0 + ctx.R1;
            // ldr r1, [r7, #0x58]
            ctx.R1 = Loads.Word(ctx.R7 + 88);
            {
                // R3 = 35245740 + 320p, since R6 was set to (p + 4p) << 6.
                uint _cb = ctx.R3;
                uint _cc = ctx.R6;
                uint _cd = _cb + _cc;
                ctx.N = (int)_cd < 0;
                ctx.Z = _cd == 0;
                ctx.C = _cd < _cb;
                ctx.V = (int)((_cb ^ _cd) & (_cc ^ _cd)) < 0;
                ctx.R3 = _cd;
            }
        // bl +#0x1c010a
            Scheduler.Cycles += CPUTiming.JumpCycles(33937696, true);
            ctx.R14 = 33951809;
            Recomp.PushActiveCall(33951808);
            FUN_0205D920(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951808))
            {
                return;
            }
        // L22 fetches the index again; both paths into L22 leave R0 without it.
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951808, 3, thumb: true);
            // mov r0, r5
            uint _ce = ctx.R5;
            // mov r2, #0
            uint _cf = 0;
            // add r0, r2
            uint _d0 = _ce + _cf;
            ctx.N = (int)_d0 < 0;
            ctx.Z = _d0 == 0;
            ctx.C = _d0 < _ce;
            ctx.V = (int)((_ce ^ _d0) & (_cf ^ _d0)) < 0;
            ctx.R0 = _d0;
        // bl +#0x1bbcca
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036, true);
            ctx.R14 = 33951815;
            Recomp.PushActiveCall(33951814);
            FUN_0205D68C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951814))
            {
                return;
            }
        // Writes the low byte of b as the slot's new entry in the second byte table and reads it
        // back sign-extended. That read-back equals b for b in 0 to 127 and is the index into the
        // 35242664 word table.
        L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951808, 13, thumb: true) + CPUTiming.FetchCycles(33951840, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952132);
            // ldr r1, [pc + #0xd84]
            ctx.R1 = 35242200;
            // strb r4, [r1, r0]
            Write8(ctx.R1 + ctx.R0, (byte)ctx.R4);
            // ldsb r0, [r1, r0]
            ctx.R0 = (uint)(sbyte)Read8(ctx.R1 + ctx.R0);
            // lsl r1, r0, #2
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952148);
            // ldr r0, [pc + #0xd7c]
            ctx.R0 = 35242664;
            // ldr r0, [r0, r1]
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            // [SP+16] keeps the object word for the new entry, used again at L24, L33 and L35.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952156);
            // ldr r1, [pc + #0xf4c]
            ctx.R1 = 35245740;
            // str r0, [sp, #0x10]
            Write32(ctx.R13 + 16, ctx.R0);
            // lsl r0, r4, #2
            ctx.R0 = ctx.R4 << 2;
            // add r0, r4, r0
            ctx.R0 = ctx.R4 + ctx.R0;
            // lsl r0, r0, #6
            ctx.R0 = ctx.R0 << 6;
            // str r0, [sp, #0x14]
            Write32(ctx.R13 + 20, ctx.R0);
            {
                // [SP+20] = 320b is kept for L39. R0 becomes the record 35245740 + 320b; for
                // example, b = 1 gives 35246060.
                uint _d1 = ctx.R1;
                uint _d2 = ctx.R0;
                uint _d3 = _d1 + _d2;
                ctx.N = (int)_d3 < 0;
                ctx.Z = _d3 == 0;
                ctx.C = _d3 < _d1;
                ctx.V = (int)((_d1 ^ _d3) & (_d2 ^ _d3)) < 0;
                ctx.R0 = _d3;
            }
            // Calls the function at offset 28 of the table that the record's first word points to,
            // with R0 = record. Its R0 result is stored at [SP+12] and later passed to
            // FUN_02032ADC.
            ctx.R1 = Loads.Word(ctx.R0);
            // ldr r1, [r1, #0x1c]
            ctx.R1 = Loads.Word(ctx.R1 + 28);
            uint _d4 = ctx.R1;
            ctx.R14 = 33951847;
            Scheduler.Cycles += CPUTiming.JumpCycles(_d4, (_d4 & 1) != 0);
            ctx.R14 = 33951847;
            Recomp.LookupFunc(_d4).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951846))
            {
                return;
            }
        L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951840, 13, thumb: true) + CPUTiming.FetchCycles(33951872, 9, thumb: true);
            // str r0, [sp, #0xc]
            Write32(ctx.R13 + 12, ctx.R0);
            // lsl r0, r5, #2
            ctx.R0 = ctx.R5 << 2;
            // add r0, r5, r0
            ctx.R0 = ctx.R5 + ctx.R0;
            // R6 = 35244460 + 320 * selector is the selector's record, kept through L32 and
            // rebuilt from R6 + R5 after L36. Bit 6 (0x40) of its word at offset 256 is cleared
            // here and set again at L26, around the FUN_0205DBB0 and FUN_020BEF78 calls.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952152);
            // ldr r1, [pc + #0xcfc]
            ctx.R1 = 35244460;
            // lsl r0, r0, #6
            ctx.R0 = ctx.R0 << 6;
            // add r6, r1, r0
            ctx.R6 = ctx.R1 + ctx.R0;
            // mov r0, #1
            ctx.R0 = 1;
            // lsl r0, r0, #8
            ctx.R0 = ctx.R0 << 8;
            // ldr r1, [r6, r0]
            ctx.R1 = Loads.Word(ctx.R6 + ctx.R0);
            // mov r0, #0x40
            ctx.R0 = 64;
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // mov r0, #1
            ctx.R0 = 1;
            // lsl r0, r0, #8
            ctx.R0 = ctx.R0 << 8;
            // str r1, [r6, r0]
            Write32(ctx.R6 + ctx.R0, ctx.R1);
            // mov r0, r6
            ctx.R0 = ctx.R6;
            // mov r2, #0
            ctx.R2 = 0;
            // str r2, [sp, #8]
            Write32(ctx.R13 + 8, ctx.R2);
            // ldr r1, [sp, #0x10]
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            // add r0, #0x44
            uint _d5 = ctx.R0;
            // [SP+8] starts at 0. FUN_0205DBB0 gets R0 = record + 68, R1 = the object from [SP+16]
            // and R2 = 0.
            uint _d6 = 68;
            uint _d7 = _d5 + _d6;
            ctx.C = _d7 < _d5;
            ctx.V = (int)((_d5 ^ _d7) & (_d6 ^ _d7)) < 0;
            ctx.R0 = _d7;
            uint _d8 = 0;
            ctx.N = (int)_d8 < 0;
            ctx.Z = _d8 == 0;
            ctx.R2 = _d8;
        // bl +#0x183a80
            Scheduler.Cycles += CPUTiming.JumpCycles(33938352, true);
            ctx.R14 = 33951891;
            Recomp.PushActiveCall(33951890);
            FUN_0205DBB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951890))
            {
                return;
            }
        // FUN_020BEF78 gets the record itself with R1 = 0.
        L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951872, 4, thumb: true);
            // mov r0, r6
            uint _d9 = ctx.R6;
            // mov r2, #0
            uint _da = 0;
            // add r0, r2
            uint _db = _d9 + _da;
            ctx.C = _db < _d9;
            ctx.V = (int)((_d9 ^ _db) & (_da ^ _db)) < 0;
            ctx.R0 = _db;
            // mov r1, #0
            uint _dc = 0;
            ctx.N = (int)_dc < 0;
            ctx.Z = _dc == 0;
            ctx.R1 = _dc;
        // bl +#0x5b764c
            Scheduler.Cycles += CPUTiming.JumpCycles(34336632, true);
            ctx.R14 = 33951899;
            Recomp.PushActiveCall(33951898);
            FUN_020BEF78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951898))
            {
                return;
            }
        L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951872, 3, thumb: true) + CPUTiming.FetchCycles(33951904, 9, thumb: true);
            // The same constant 33707 as at L9 goes to offset 28 of this record. Bit 6 of the
            // offset-256 word is then set again, with the offset built as 64 + 192 = 256 from the
            // mask register.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952164);
            // ldr r0, [pc + #0xc80]
            ctx.R0 = 33707;
            // strh r0, [r6, #0x1c]
            Write16(ctx.R6 + 28, (ushort)ctx.R0);
            // mov r0, #1
            ctx.R0 = 1;
            // lsl r0, r0, #8
            ctx.R0 = ctx.R0 << 8;
            // ldr r1, [r6, r0]
            ctx.R1 = Loads.Word(ctx.R6 + ctx.R0);
            // mov r0, #0x40
            ctx.R0 = 64;
            // orr r1, r0
            ctx.R1 = ctx.R1 | ctx.R0;
            // add r0, #0xc0
            ctx.R0 = ctx.R0 + 192;
            // str r1, [r6, r0]
            Write32(ctx.R6 + ctx.R0, ctx.R1);
            // ldrh r2, [r7, #0x1e]
            ctx.R2 = Loads.Halfword(ctx.R7 + 30);
            // cmp r2, #0
            uint _dd = ctx.R2;
            // [SP+8] becomes 1 only when the R7+30 halfword is zero, the same inverse flag used
            // elsewhere.
            ctx.Z = _dd == 0;
            // bne +#2
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33951926, true);
                goto L27;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33951904, 2, thumb: true);
            // mov r0, #1
            ctx.R0 = 1;
            // str r0, [sp, #8]
            Write32(ctx.R13 + 8, ctx.R0);

        // Same mask-and-insert as before L9, with the flag from [SP+8] placed at bit 11. R2 still
        // holds the halfword loaded before L27, so the following test needs no reload.
        L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951904, 5, thumb: true) + CPUTiming.FetchCycles(33951936, 7, thumb: true);
            // mov r0, #1
            ctx.R0 = 1;
            // lsl r0, r0, #8
            ctx.R0 = ctx.R0 << 8;
            // ldr r3, [r6, r0]
            ctx.R3 = Loads.Word(ctx.R6 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952160);
            // ldr r1, [pc + #0xc4c]
            ctx.R1 = 4294936575;
            // and r1, r3
            ctx.R1 = ctx.R1 & ctx.R3;
            // ldr r3, [sp, #8]
            ctx.R3 = Loads.Word(ctx.R13 + 8);
            // lsl r3, r3, #0x1c
            ctx.R3 = ctx.R3 << 28;
            // lsr r3, r3, #0x11
            ctx.R3 = ctx.R3 >> 17;
            // orr r1, r3
            ctx.R1 = ctx.R1 | ctx.R3;
            // str r1, [r6, r0]
            Write32(ctx.R6 + ctx.R0, ctx.R1);
            // cmp r2, #0
            uint _de = ctx.R2;
            ctx.Z = _de == 0;
            // beq +#0xc
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33951986, true);
                goto L30;
            }
            // Same lookup as at L11 for the value b, but into the SP+32 buffer. The byte read at
            // SP+82 is offset 50 (64 + 18 - 32), and SP+24 is passed in R1 to FUN_0205BE10, then
            // read into R2 at L29.
            Scheduler.Cycles += CPUTiming.FetchCycles(33951936, 8, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952168);
            // ldr r1, [pc + #0xc38]
            ctx.R1 = 598;
            // mov r2, r4
            uint _df = ctx.R4;
            // mov r0, #0
            uint _e0 = 0;
            // add r2, r0
            uint _e1 = _df + _e0;
            ctx.C = _e1 < _df;
            ctx.V = (int)((_df ^ _e1) & (_e0 ^ _e1)) < 0;
            ctx.R2 = _e1;
            // mul r2, r1
            uint _e2 = ctx.R1 * ctx.R2;
            ctx.R2 = _e2;
            ctx.N = (int)_e2 < 0;
            ctx.Z = _e2 == 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952172);
            // ldr r1, [pc + #0xc2c]
            ctx.R1 = 35265440;
            // add r0, sp, #0x20
            ctx.R0 = ctx.R13 + 32;
            // ldrh r1, [r2, r1]
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
        // bl +#0x1bdb12
            Scheduler.Cycles += CPUTiming.JumpCycles(33927216, true);
            ctx.R14 = 33951967;
            Recomp.PushActiveCall(33951966);
            FUN_0205B030(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951966))
            {
                return;
            }
        L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951936, 1, thumb: true) + CPUTiming.FetchCycles(33951968, 5, thumb: true);
            // add r0, sp, #0x40
            ctx.R0 = ctx.R13 + 64;
            // ldrb r0, [r0, #0x12]
            ctx.R0 = Read8(ctx.R0 + 18);
            // add r1, sp, #0x18
            ctx.R1 = ctx.R13 + 24;
            // mov r2, #0
            uint _e3 = 0;
            ctx.N = (int)_e3 < 0;
            ctx.Z = _e3 == 0;
            ctx.R2 = _e3;
        // bl +#0x1ba2f4
            Scheduler.Cycles += CPUTiming.JumpCycles(33930768, true);
            ctx.R14 = 33951979;
            Recomp.PushActiveCall(33951978);
            FUN_0205BE10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951978))
            {
                return;
            }
        L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951968, 4, thumb: true);
            // mov r1, r0
            ctx.R1 = ctx.R0;
            // mov r0, r6
            uint _e4 = ctx.R6;
            // mov r2, #0
            uint _e5 = 0;
            // add r0, r2
            uint _e6 = _e4 + _e5;
            ctx.N = (int)_e6 < 0;
            ctx.Z = _e6 == 0;
            ctx.C = _e6 < _e4;
            ctx.V = (int)((_e4 ^ _e6) & (_e5 ^ _e6)) < 0;
            ctx.R0 = _e6;
            ctx.R2 = Loads.Word(ctx.R13 + 24);
            // b +#0x4
            Scheduler.Cycles += CPUTiming.JumpCycles(33951994, true);
            goto L31;

        // Zero-halfword alternative, as at L14, for the selector's record.
        L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951968, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952176);
            // ldr r1, [pc + #0xbc0]
            ctx.R1 = 34601356;
            // mov r0, r6
            uint _e7 = ctx.R6;
            // mov r2, #0
            uint _e8 = 0;
            // add r0, r2
            uint _e9 = _e7 + _e8;
            ctx.C = _e9 < _e7;
            ctx.V = (int)((_e7 ^ _e9) & (_e8 ^ _e9)) < 0;
            ctx.R0 = _e9;
            // ldr r1, [r1, #0x30]
            ctx.R1 = Loads.Word(ctx.R1 + 48);
            uint _ea = 0;
            ctx.N = (int)_ea < 0;
            ctx.Z = _ea == 0;
            // mov r2, #0
            ctx.R2 = _ea;

        // Meeting point for both branches: FUN_0205D78C is called with the selector's record in
        // R0.
        L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951968, 2, thumb: true);
        // bl +#0x1bb8f4
            Scheduler.Cycles += CPUTiming.JumpCycles(33937292, true);
            ctx.R14 = 33951999;
            Recomp.PushActiveCall(33951998);
            FUN_0205D78C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33951998))
            {
                return;
            }
        // The index is fetched once more from FUN_0205D68C; it selects the stride-20 entry below.
        L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(33951968, 1, thumb: true) + CPUTiming.FetchCycles(33952000, 2, thumb: true);
            // mov r0, r5
            uint _eb = ctx.R5;
            // mov r1, #0
            uint _ec = 0;
            // add r0, r1
            uint _ed = _eb + _ec;
            ctx.N = (int)_ed < 0;
            ctx.Z = _ed == 0;
            ctx.C = _ed < _eb;
            ctx.V = (int)((_eb ^ _ed) & (_ec ^ _ed)) < 0;
            ctx.R0 = _ed;
        // bl +#0x1bba62
            Scheduler.Cycles += CPUTiming.JumpCycles(33937036, true);
            ctx.R14 = 33952005;
            Recomp.PushActiveCall(33952004);
            FUN_0205D68C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33952004))
            {
                return;
            }
        // Arguments for the object's function at offset 48: R0 = the object from [SP+16], R1 =
        // 35243404 + 132 * selector, and R2 = 35242808 + 20 * index + 4. Example selector 2, index
        // 1: R1 = 35243668 and R2 = 35242832.
        L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(33952000, 14, thumb: true);
            // mov r3, r0
            ctx.R3 = ctx.R0;
            // mov r1, #0x84
            ctx.R1 = 132;
            // mov r6, #0x14
            ctx.R6 = 20;
            // ldr r0, [sp, #0x10]
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            // mul r6, r3
            uint _ee = ctx.R3 * ctx.R6;
            ctx.R6 = _ee;
            // ldr r3, [r0, #0]
            ctx.R3 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952180);
            // ldr r2, [pc + #0xbf0]
            ctx.R2 = 35243404;
            // mul r1, r5
            uint _ef = ctx.R5 * ctx.R1;
            ctx.R1 = _ef;
            // add r1, r2, r1
            ctx.R1 = ctx.R2 + ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952184);
            // ldr r2, [pc + #0xb74]
            ctx.R2 = 35242808;
            // ldr r3, [r3, #0x30]
            ctx.R3 = Loads.Word(ctx.R3 + 48);
            // add r2, r6
            ctx.R2 = ctx.R2 + ctx.R6;
            {
                uint _f0 = ctx.R2;
                uint _f1 = 4;
                uint _f2 = _f0 + _f1;
                ctx.N = (int)_f2 < 0;
                ctx.Z = _f2 == 0;
                ctx.C = _f2 < _f0;
                ctx.V = (int)((_f0 ^ _f2) & (_f1 ^ _f2)) < 0;
                ctx.R2 = _f2;
            }
            // Indirect call through the object's table at offset 48, resolved by LookupFunc.
            uint _f3 = ctx.R3;
            ctx.R14 = 33952033;
            Scheduler.Cycles += CPUTiming.JumpCycles(_f3, (_f3 & 1) != 0);
            ctx.R14 = 33952033;
            Recomp.LookupFunc(_f3).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33952032))
            {
                return;
            }
        // R1 = 1 when the halfword at 35242104 + 30 is zero and 0 otherwise. This is the same
        // halfword that R7 points at, fetched here through the literal.
        L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(33952032, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952124);
            // ldr r0, [pc + #0xbd0]
            ctx.R0 = 35242104;
            // mov r1, #1
            ctx.R1 = 1;
            // ldrh r0, [r0, #0x1e]
            ctx.R0 = Loads.Halfword(ctx.R0 + 30);
            // Full cmp r0, #0 flags are computed; only Z decides the branch.
            uint _f4 = ctx.R0;
            uint _f5 = 0;
            uint _f6 = _f4 - _f5;
            ctx.N = (int)_f6 < 0;
            ctx.Z = _f6 == 0;
            ctx.C = _f4 >= _f5;
            ctx.V = (int)((_f4 ^ _f5) & (_f4 ^ _f6)) < 0;
            // cmp r0, #0
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33952044, true);
                goto L35;
            }
            // mov r1, #0 also sets N and Z from zero, as the flag-setting Thumb mov does.
            Scheduler.Cycles += CPUTiming.FetchCycles(33952032, 1, thumb: true);
            // mov r1, #0
            uint _f7 = 0;
            ctx.N = (int)_f7 < 0;
            ctx.Z = _f7 == 0;
            ctx.R1 = _f7;

        // Calls the object's function at offset 52 with the flag, as L17 does on the slot-3 path.
        L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(33952032, 4, thumb: true);
            // ldr r0, [sp, #0x10]
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            // ldr r2, [r0, #0]
            ctx.R2 = Loads.Word(ctx.R0);
            // ldr r2, [r2, #0x34]
            ctx.R2 = Loads.Word(ctx.R2 + 52);
            uint _f8 = ctx.R2;
            ctx.R14 = 33952053;
            Scheduler.Cycles += CPUTiming.JumpCycles(_f8, (_f8 & 1) != 0);
            ctx.R14 = 33952053;
            Recomp.LookupFunc(_f8).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33952052))
            {
                return;
            }
        // R6 = 35244460 and R5 = 320 * selector are kept apart so that R6 + R5 rebuilds the
        // selector's record for the next three calls and for L40.
        L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(33952032, 6, thumb: true) + CPUTiming.FetchCycles(33952064, 3, thumb: true);
            // lsl r0, r5, #2
            ctx.R0 = ctx.R5 << 2;
            // add r0, r5, r0
            ctx.R0 = ctx.R5 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952152);
            // ldr r6, [pc + #0xb34]
            ctx.R6 = 35244460;
            // lsl r5, r0, #6
            ctx.R5 = ctx.R0 << 6;
            // add r0, r6, r5
            ctx.R0 = ctx.R6 + ctx.R5;
            {
                uint _f9 = ctx.R0;
                uint _fa = 68;
                uint _fb = _f9 + _fa;
                ctx.N = (int)_fb < 0;
                ctx.Z = _fb == 0;
                ctx.C = _fb < _f9;
                ctx.V = (int)((_f9 ^ _fb) & (_fa ^ _fb)) < 0;
                ctx.R0 = _fb;
            }
            uint _fc = 0;
            ctx.N = (int)_fc < 0;
            ctx.Z = _fc == 0;
            // mov r1, #0
            ctx.R1 = _fc;
        // bl +#0x183cd0
            Scheduler.Cycles += CPUTiming.JumpCycles(33938404, true);
            ctx.R14 = 33952071;
            Recomp.PushActiveCall(33952070);
            FUN_0205DBE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33952070))
            {
                return;
            }
        // FUN_02032ADC gets record + 68 and the result that the offset-28 call at L23 saved at
        // [SP+12].
        L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(33952064, 5, thumb: true);
            // add r0, r6, r5
            ctx.R0 = ctx.R6 + ctx.R5;
            // ldr r1, [sp, #0xc]
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            {
                uint _fd = ctx.R0;
                uint _fe = 68;
                uint _ff = _fd + _fe;
                ctx.N = (int)_ff < 0;
                ctx.Z = _ff == 0;
                ctx.C = _ff < _fd;
                ctx.V = (int)((_fd ^ _ff) & (_fe ^ _ff)) < 0;
                ctx.R0 = _ff;
            }
        // bl +#0x182414
            Scheduler.Cycles += CPUTiming.JumpCycles(33762012, true);
            ctx.R14 = 33952081;
            Recomp.PushActiveCall(33952080);
            FUN_02032ADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33952080))
            {
                return;
            }
        // FUN_02032B14(record + 68, 0, 0), the same call made for the value's record at L9.
        L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(33952064, 6, thumb: true);
            // add r0, r6, r5
            ctx.R0 = ctx.R6 + ctx.R5;
            {
                uint _100 = ctx.R0;
                uint _101 = 68;
                uint _102 = _100 + _101;
                ctx.C = _102 < _100;
                ctx.V = (int)((_100 ^ _102) & (_101 ^ _102)) < 0;
                ctx.R0 = _102;
            }
            // mov r1, #0
            ctx.R1 = 0;
            uint _103 = 0;
            ctx.N = (int)_103 < 0;
            ctx.Z = _103 == 0;
            // mov r2, #0
            ctx.R2 = _103;
        // bl +#0x181484
            Scheduler.Cycles += CPUTiming.JumpCycles(33762068, true);
            ctx.R14 = 33952093;
            Recomp.PushActiveCall(33952092);
            FUN_02032B14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33952092))
            {
                return;
            }
        // Rebuilds the value's record from [SP+20] and calls FUN_02035FD8 on it with R1 = 0, where
        // the slot-3 path passed 1.
        L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(33952064, 2, thumb: true) + CPUTiming.FetchCycles(33952096, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952156);
            // ldr r1, [pc + #0x11f0]
            ctx.R1 = 35245740;
            // ldr r0, [sp, #0x14]
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            {
                uint _104 = ctx.R1;
                uint _105 = ctx.R0;
                uint _106 = _104 + _105;
                ctx.C = _106 < _104;
                ctx.V = (int)((_104 ^ _106) & (_105 ^ _106)) < 0;
                ctx.R0 = _106;
            }
            uint _107 = 0;
            ctx.N = (int)_107 < 0;
            ctx.Z = _107 == 0;
            // mov r1, #0
            ctx.R1 = _107;
        // bl +#0x1e518
            Scheduler.Cycles += CPUTiming.JumpCycles(33775576, true);
            ctx.R14 = 33952105;
            Recomp.PushActiveCall(33952104);
            FUN_02035FD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33952104))
            {
                return;
            }
        // Tail arguments for this path: R0 = 35243164 + 16b, R1 = the selector's record, and R2 =
        // the halfword at 35242104 + 30.
        L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(33952096, 6, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952124);
            // ldr r2, [pc + #0xa38]
            ctx.R2 = 35242104;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33952136);
            // ldr r1, [pc + #0xa58]
            ctx.R1 = 35243164;
            // lsl r0, r4, #4
            ctx.R0 = ctx.R4 << 4;
            // add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;
            // ldrh r2, [r2, #0x1e]
            ctx.R2 = Loads.Halfword(ctx.R2 + 30);
            {
                uint _108 = ctx.R6;
                uint _109 = ctx.R5;
                uint _10a = _108 + _109;
                ctx.N = (int)_10a < 0;
                ctx.Z = _10a == 0;
                ctx.C = _10a < _108;
                ctx.V = (int)((_108 ^ _10a) & (_109 ^ _10a)) < 0;
                ctx.R1 = _10a;
            }
            // Both update paths end with the call to FUN_020611BC. R1 is the value's record on the
            // slot-3 path and the selector's record on the other.
            L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(33952096, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33952188, true);
            ctx.R14 = 33952121;
            Recomp.PushActiveCall(33952120);
            FUN_020611BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33952120))
            {
                return;
            }
        // L42 is the epilogue and also the early-exit target; it releases the locals and pops R3
        // to R7 plus the return address. The do-while with a false condition runs its body exactly
        // once.
        L42:
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33952096, 2, thumb: true);
                // SP moves up first so the pops read the block pushed at entry.
                ctx.R13 = ctx.R13 + 136;
            } while (0 != 0);
            uint rsp = ctx.R13;
            uint rdx = rsp;
            // ldmia [sp], {r3, r4, r5, r6, r7, pc}
            ctx.R3 = Read32(rdx);
            ctx.R4 = Read32(rdx + 4);
            ctx.R5 = Read32(rdx + 8);
            ctx.R6 = Read32(rdx + 12);
            ctx.R7 = Read32(rdx + 16);
            // The popped return address stays in a local, because it replaces the pc instead of
            // going into a register.
            uint _111 = Read32(rdx + 20);
            // Subtracts the sequential-read saving for the six-word load burst.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rdx, 6, false);
            // SP ends 160 bytes (136 + 24) above its post-prologue value, back where the caller
            // had it.
            ctx.R13 = rsp + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_111, (_111 & 1) != 0);
            // Normal case: the popped address with its Thumb bit cleared equals the LR passed in,
            // so the method only sets the state bit and returns.
            if ((_111 & ~1u) == returnAddress)
            {
                goto L43;
            }
            uint _112 = _111 & ~1u;
            // When the popped address differs from the entry LR, addresses that are labels in this
            // method continue at that label.
            switch (_112)
            {
            case 33951438:
                goto L0;
            case 33951442:
                goto L1;
            case 33951462:
                goto L2;
            case 33951468:
                goto L3;
            case 33951476:
                goto L4;
            case 33951478:
                goto L5;
            case 33951522:
                goto L7;
            case 33951580:
                goto L8;
            case 33951600:
                goto L9;
            case 33951694:
                goto L14;
            case 33951702:
                goto L15;
            case 33951716:
                goto L17;
            case 33951724:
                goto L18;
            case 33951736:
                goto L19;
            case 33951808:
                goto L22;
            case 33951846:
                goto L24;
            case 33951926:
                goto L27;
            case 33951986:
                goto L30;
            case 33951994:
                goto L31;
            case 33952032:
                goto L34;
            case 33952044:
                goto L35;
            case 33952052:
                goto L36;
            case 33952116:
                goto L41;
            case 33952120:
                goto L42;
            default:
                // Unsigned window test: an address inside the 766 bytes from 33951422 that is no
                // known label throws JumpError. An address below 33951422 wraps to a huge
                // difference and, like one past the end, falls through to the indirect jump.
                // Example: 33951430 - 33951422 = 8, which is below 766, so it throws.
                if (_112 - 33951422u < 766)
                {
                    throw Recomp.JumpError("FUN_02060EBC", 33952122, _111);
                }
                break;
            }
            // LR is saved before IndirectJump, so TailJump receives that earlier link value
            // together with the entry return address.
            uint _113 = ctx.R14;
            Recomp.IndirectJump(ctx, _111);
            Recomp.TailJump(ctx, _113, returnAddress);
        // L43 copies bit 0 of the popped address into CPSR bit 5, the ARM Thumb state bit, by
        // shifting it left five places.
        L43:
            ctx.WriteCPSR((ctx.CPSR & ~32u) | (((_111 & 1) << 5)), 255);
            // The epilogue sets no result register; R0 is left as the last step left it.
            return;

        }
    }
}
