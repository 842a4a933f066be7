using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Clears the 0x20-byte record at R0 (halfwords at 0xC and 0x1C). Stores R1 and R2 at
            /// offsets 4 and 8 of the object reached through [[[R0+0x20]+0xC]+0x24]. Sets that
            /// object's words at 0xC and 0x10 to 1 and at 0x14 and 0x18 to 0.
            /// </summary>
            public static void FUN_020DC498(RecompContext ctx) {
                // The decimal argument is this routine's start address, 0x020DC498.
                Recomp.NoteEntry(34456728u);
                // Bit 0 only marks Thumb state, so return addresses are compared with it cleared.
                uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
                // Charges the instruction fetches for the whole straight-line body before any of
                // it runs.
                Scheduler.Cycles += 1 + FetchCycles(0x020DC480, 4, true) + FetchCycles(0x020DC4A0, 16, true) + FetchCycles(0x020DC4C0, 2, true);
                Recomp.NoteBlock(ctx, 0x020DC498);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020DC498);
                // PUSH {R3, R4}
                uint temp_sp = ctx.R13;
                // PUSH stores the lowest register at the lowest address. SP moves only after both
                // words are written.
                uint temp_addr = temp_sp - 0X8u;
                Memory.Write32(temp_addr, ctx.R3);
                Memory.Write32(temp_addr + 0x4u, ctx.R4);
                Scheduler.Cycles -= SequentialSaving(temp_addr, 2, true);
                ctx.R13 = temp_sp - 0X8u;
                // LDR R3, [R0, #0x20]
                ctx.R3 = Loads.Word(ctx.R0 + 32);
                // LDR R3, [R3, #0xc]
                ctx.R3 = Loads.Word(ctx.R3 + 12);
                // LDR R4, [R3, #0x24]
                ctx.R4 = Loads.Word(ctx.R3 + 36);
                // MOV R3, #0x0
                ctx.R3 = unchecked((uint)0X0);
                // STR R3, [R0]
                Memory.Write32(ctx.R0, ctx.R3);
                // STR R3, [R0, #0x4]
                Memory.Write32(ctx.R0 + 4, ctx.R3);
                // STR R3, [R0, #0x8]
                Memory.Write32(ctx.R0 + 8, ctx.R3);
                // STRH R3, [R0, #0xc]
                Memory.Write16(ctx.R0 + 12, (ushort)ctx.R3);
                // STR R3, [R0, #0x10]
                Memory.Write32(ctx.R0 + 16, ctx.R3);
                // STR R3, [R0, #0x14]
                Memory.Write32(ctx.R0 + 20, ctx.R3);
                // STR R3, [R0, #0x18]
                Memory.Write32(ctx.R0 + 24, ctx.R3);
                // STRH R3, [R0, #0x1c]
                Memory.Write16(ctx.R0 + 28, (ushort)ctx.R3);
                // STR R1, [R4, #0x4]
                Memory.Write32(ctx.R4 + 4, ctx.R1);
                // STR R2, [R4, #0x8]
                Memory.Write32(ctx.R4 + 8, ctx.R2);
                // MOV R0, #0x1
                ctx.R0 = unchecked((uint)0X1);
                // The Thumb MOV immediate updates N and Z only. C and V keep their previous
                // values.
                ctx.N = (int)(ctx.R0) < 0; ctx.Z = (ctx.R0) == 0;
                // STR R0, [R4, #0x10]
                Memory.Write32(ctx.R4 + 16, ctx.R0);
                // STR R3, [R4, #0x14]
                Memory.Write32(ctx.R4 + 20, ctx.R3);
                // STR R3, [R4, #0x18]
                Memory.Write32(ctx.R4 + 24, ctx.R3);
                // STR R0, [R4, #0xc]
                Memory.Write32(ctx.R4 + 12, ctx.R0);
                // POP {R3, R4}
                uint temp_sp_1 = ctx.R13;
                uint temp_addr_1 = temp_sp_1;
                ctx.R3 = Memory.Read32(temp_addr_1);
                ctx.R4 = Memory.Read32(temp_addr_1 + 4);
                Scheduler.Cycles -= SequentialSaving(temp_addr_1, 2, false);
                ctx.R13 = temp_sp_1 + 0X8;
                // BX LR
                uint bx_lr = ctx.R14;
                // The jump cost depends on the target and on whether bit 0 selects Thumb.
                Scheduler.Cycles += JumpCycles(bx_lr, (bx_lr & 1) != 0);
                // Returning to the address the caller left in LR is the normal exit. Any other
                // target needs dispatch.
                if ((bx_lr & ~1u) != callerReturn)
                    {
                        // Unsigned wrap turns this into one range test: 0x020DC49A up to, but not
                        // including, 0x020DC4C4, which is the next routine's start. A target
                        // inside this body has no label to resume at.
                        if ((bx_lr & ~1u) - 0X020DC49A < 0X2Au)
                            throw Recomp.JumpError("FUN_020DC498", 0x020DC4C2, bx_lr);
                        // Saved before IndirectJump, which can overwrite R14.
                        uint bx_lr_spill = ctx.R14;
                        Recomp.IndirectJump(ctx, bx_lr);
                        Recomp.TailJump(ctx, bx_lr_spill, callerReturn);
                    }
                // BX semantics: the CPSR T bit (0x20) is taken from bit 0 of LR.
                ctx.WriteCPSR((ctx.CPSR & ~0X20u) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// Returns 1 and fills the record at R0 only when the linked object's state word
            /// (+0x10) is 1, then moves that state to 2. Any other state leaves everything
            /// untouched and returns 0.
            /// </summary>
            public static void FUN_020DC4C4(RecompContext ctx) {
                Recomp.NoteEntry(34456772u);
                uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
                // Resume points are absolute addresses: 34456812 is 0x020DC4EC, just after the
                // call, and 34456832 is 0x020DC500, the epilogue.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34456812u)) goto L0;
                    if (Recomp.TakePendingResume(34456832u)) goto L1;
                }
                Scheduler.Cycles += FetchCycles(0x020DC4C0, 12, true);
                Recomp.NoteBlock(ctx, 0x020DC4C4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020DC4C4);
                // PUSH {R3, R4, R5, R6, R7, LR}
                uint temp_sp = ctx.R13;
                uint temp_addr = temp_sp - 0X18u;
                Memory.Write32(temp_addr, ctx.R3);
                Memory.Write32(temp_addr + 0x4u, ctx.R4);
                Memory.Write32(temp_addr + 0x8u, ctx.R5);
                Memory.Write32(temp_addr + 0xcu, ctx.R6);
                Memory.Write32(temp_addr + 0x10u, ctx.R7);
                Memory.Write32(temp_addr + 0x14u, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(temp_addr, 6, true);
                ctx.R13 = temp_sp - 0X18u;
                // MOV R5, R0
                ctx.R5 = ctx.R0;
                // MOV R0, R1
                ctx.R0 = ctx.R1;
                // MOV R1, R2
                ctx.R1 = ctx.R2;
                // LDR R2, [R5, #0x20]
                ctx.R2 = Loads.Word(ctx.R5 + 32);
                // MOV R7, R3
                ctx.R7 = ctx.R3;
                // LDR R2, [R2, #0xc]
                ctx.R2 = Loads.Word(ctx.R2 + 12);
                // MOV R6, #0x0
                ctx.R6 = unchecked((uint)0X0);
                // LDR R4, [R2, #0x24]
                ctx.R4 = Loads.Word(ctx.R2 + 36);
                // LDR R2, [R4, #0x10]
                ctx.R2 = Loads.Word(ctx.R4 + 16);
                // CMP R2, #0x1
                uint cmp_lhs = ctx.R2; uint cmp_rhs = 0X1u; uint cmp_result = unchecked(cmp_lhs - cmp_rhs);
                // Only Z is read by the branch below.
                ctx.Z = (cmp_result) == 0; ctx.V = (int)(((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_result))) < 0;
                // BNE L1
                if (!ctx.Z)
                    {
                        Scheduler.Cycles += JumpCycles(0X020DC500, true);
                        goto L1;
                    }
                Scheduler.Cycles += FetchCycles(0x020DC4C0, 2, true) + FetchCycles(0x020DC4E0, 6, true);
                // LSL R2, R1, #0x10
                ctx.R2 = unchecked((uint)((int)(ctx.R1) << 0X10));
                // LSR R2, R2, #0x10
                uint lsr_d = ctx.R2;
                // The carry from LSR #16 is bit 15 of the operand. Together with the LSL #16, this
                // zero-extends the low halfword of the incoming R2. For example, 0x12345678
                // becomes 0x5678 with C = 0.
                ctx.C = (lsr_d & 0X8000) != 0; ctx.R2 = lsr_d >> 0X10;
                // MOV R6, #0x1
                ctx.R6 = unchecked((uint)0X1);
                // R6 is the return value. It is 1 on this path and stays 0 on the BNE path.
                ctx.N = (int)(ctx.R6) < 0; ctx.Z = (ctx.R6) == 0;
                // STR R0, [R5]
                Memory.Write32(ctx.R5, ctx.R0);
                // STR R2, [R5, #0x8]
                Memory.Write32(ctx.R5 + 8, ctx.R2);
                // STR R2, [R5, #0x4]
                Memory.Write32(ctx.R5 + 4, ctx.R2);
                // BL FUN_0200D014
                Scheduler.Cycles += JumpCycles(0X0200D014, true);
                // The return address has bit 0 set, so a callee returning with BX resumes in Thumb
                // state.
                ctx.R14 = 0X020DC4ED;
                // The call is bracketed on the active-call stack. This lets an unwind either
                // resume at 0x020DC4EC or propagate by returning.
                Recomp.PushActiveCall(0X020DC4EC);
                Funcs.FUN_0200D014(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X020DC4EC)) return;
L0: ;
                // With six words pushed, SP+0x18 is the first word the caller left on its own
                // stack. Only its low halfword is kept and stored.
                Scheduler.Cycles += FetchCycles(0x020DC4E0, 10, true);
                // STRH R0, [R5, #0xc]
                Memory.Write16(ctx.R5 + 12, (ushort)ctx.R0);
                // LDR R0, [SP, #0x18]
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                // STR R7, [R5, #0x10]
                Memory.Write32(ctx.R5 + 16, ctx.R7);
                // LSL R0, R0, #0x10
                ctx.R0 = ctx.R0 << 0X10;
                // LSR R0, R0, #0x10
                ctx.R0 = ctx.R0 >> 0X10;
                // STR R0, [R5, #0x18]
                Memory.Write32(ctx.R5 + 24, ctx.R0);
                // MOV R0, #0x2
                ctx.R0 = unchecked((uint)0X2);
                // STR R0, [R4, #0x10]
                Memory.Write32(ctx.R4 + 16, ctx.R0);
                // MOV R0, #0x0
                ctx.R0 = unchecked((uint)0X0);
                // STR R0, [R4, #0x18]
                Memory.Write32(ctx.R4 + 24, ctx.R0);
// Both paths meet here, with R6 holding 0 or 1.
L1: ;
                uint temp_value_1;
                while (true)
                    {
                        // ADD R0, R6, #0x0
                        Scheduler.Cycles += 1 + FetchCycles(0x020DC500, 2, true);
                        uint add_rd = ctx.R6;
                        uint add_op2 = 0X0u;
                        uint add_result = unchecked(add_rd + add_op2);
                        // Adding zero cannot carry or overflow, so C and V always end up false. N
                        // and Z follow R6.
                        ctx.N = (int)(add_result) < 0; ctx.Z = (add_result) == 0; ctx.C = add_result < add_rd; ctx.V = (int)(((add_rd ^ add_result) & (add_op2 ^ add_result))) < 0; ctx.R0 = add_result;
                        // POP {R3, R4, R5, R6, R7, PC}
                        uint temp_sp_1 = ctx.R13;
                        uint temp_addr_1 = temp_sp_1;
                        ctx.R3 = Memory.Read32(temp_addr_1);
                        ctx.R4 = Memory.Read32(temp_addr_1 + 4);
                        ctx.R5 = Memory.Read32(temp_addr_1 + 8);
                        ctx.R6 = Memory.Read32(temp_addr_1 + 12);
                        ctx.R7 = Memory.Read32(temp_addr_1 + 16);
                        temp_value_1 = Memory.Read32(temp_addr_1 + 20);
                        Scheduler.Cycles -= SequentialSaving(temp_addr_1, 6, false);
                        ctx.R13 = temp_sp_1 + 0X18;
                        Scheduler.Cycles += JumpCycles(temp_value_1, (temp_value_1 & 1) != 0);
                        // The loop runs again only when the popped PC is this epilogue's own
                        // address, 0x020DC500.
                        if ((temp_value_1 & ~1u) != callerReturn)
                            {
                                if ((temp_value_1 & ~1u) == 0X020DC500)
                                    continue;
                                // Covers 0x020DC4C6 up to 0x020DC504, the next routine's start.
                                if ((temp_value_1 & ~1u) - 0X020DC4C6 < 0X3Eu)
                                    throw Recomp.JumpError("FUN_020DC4C4", 0x020DC502, temp_value_1);
                                uint temp_value_1_spill = ctx.R14;
                                Recomp.IndirectJump(ctx, temp_value_1);
                                Recomp.TailJump(ctx, temp_value_1_spill, callerReturn);
                            }
                        break;
                    }
                ctx.WriteCPSR((ctx.CPSR & ~0X20u) | ((temp_value_1 & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// Returns the word at offset 0xC of the object reached through [[[R0+0x20]+0xC]+0x24].
            /// FUN_020DC498 sets that same word to 1.
            /// </summary>
            public static void FUN_020DC504(RecompContext ctx) {
                Recomp.NoteEntry(34456836u);
                uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += FetchCycles(0x020DC500, 5, true);
                Recomp.NoteBlock(ctx, 0x020DC504);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020DC504);
                // LDR R0, [R0, #0x20]
                ctx.R0 = Loads.Word(ctx.R0 + 32);
                // LDR R0, [R0, #0xc]
                ctx.R0 = Loads.Word(ctx.R0 + 12);
                // LDR R0, [R0, #0x24]
                ctx.R0 = Loads.Word(ctx.R0 + 36);
                // LDR R0, [R0, #0xc]
                ctx.R0 = Loads.Word(ctx.R0 + 12);
                // BX LR
                uint bx_lr = ctx.R14;
                Scheduler.Cycles += JumpCycles(bx_lr, (bx_lr & 1) != 0);
                if ((bx_lr & ~1u) != callerReturn)
                    {
                        // Covers 0x020DC506 through 0x020DC50D.
                        if ((bx_lr & ~1u) - 0X020DC506 < 0X8u)
                            throw Recomp.JumpError("FUN_020DC504", 0x020DC50C, bx_lr);
                        uint bx_lr_spill = ctx.R14;
                        Recomp.IndirectJump(ctx, bx_lr);
                        Recomp.TailJump(ctx, bx_lr_spill, callerReturn);
                    }
                ctx.WriteCPSR((ctx.CPSR & ~0X20u) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// Writes halfword fields through the pointer stored at [R1], choosing between two
            /// layouts by the state word at +0x10 of the linked object in R0.
            /// </summary>
            public static void FUN_020DC510(RecompContext ctx) {
                Recomp.NoteEntry(34456848u);
                uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
                if (Recomp.HasPendingResume)
                {
                    // The codes are absolute addresses: 0x020DC57C (L0), 0x020DC586 (after the
                    // call, L1), 0x020DC588 (L2), 0x020DC59E (L3) and 0x020DC5F4 (L4).
                    if (Recomp.TakePendingResume(34456956u)) goto L0;
                    if (Recomp.TakePendingResume(34456966u)) goto L1;
                    if (Recomp.TakePendingResume(34456968u)) goto L2;
                    if (Recomp.TakePendingResume(34456990u)) goto L3;
                    if (Recomp.TakePendingResume(34457076u)) goto L4;
                }
                Scheduler.Cycles += FetchCycles(0x020DC500, 8, true) + FetchCycles(0x020DC520, 1, true);
                Recomp.NoteBlock(ctx, 0x020DC510);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020DC510);
                // PUSH {R3, R4, R5, LR}
                uint temp_sp = ctx.R13;
                uint temp_addr = temp_sp - 0X10u;
                Memory.Write32(temp_addr, ctx.R3);
                Memory.Write32(temp_addr + 0x4u, ctx.R4);
                Memory.Write32(temp_addr + 0x8u, ctx.R5);
                Memory.Write32(temp_addr + 0xcu, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(temp_addr, 4, true);
                ctx.R13 = temp_sp - 0X10u;
                // MOV R3, R0
                ctx.R3 = ctx.R0;
                // LDR R0, [R3, #0x20]
                ctx.R0 = Loads.Word(ctx.R3 + 32);
                // LDR R0, [R0, #0xc]
                ctx.R0 = Loads.Word(ctx.R0 + 12);
                // LDR R0, [R0, #0x24]
                ctx.R0 = Loads.Word(ctx.R0 + 36);
                // LDR R2, [R0, #0x10]
                ctx.R2 = Loads.Word(ctx.R0 + 16);
                // SUB R2, R2, #0x3
                ctx.R2 = unchecked((uint)((int)(ctx.R2) - 0X3));
                // CMP R2, #0x1
                uint range_lhs = ctx.R2; uint range_rhs = 0X1u; uint range_result = unchecked(range_lhs - range_rhs);
                // BHI reads only C and Z.
                ctx.Z = (range_result) == 0; ctx.C = range_lhs >= range_rhs;
                // BHI L2
                if (ctx.C && !ctx.Z)
                    {
                        Scheduler.Cycles += JumpCycles(0X020DC588, true);
                        goto L2;
                    }
                // First halfword: bit 0 is forced to 1. Second halfword: bit 0 is replaced by bit
                // 0 of [R0+0x14].
                Scheduler.Cycles += FetchCycles(0x020DC520, 15, true) + FetchCycles(0x020DC540, 16, true) + FetchCycles(0x020DC560, 7, true);
                // LDR R1, [R1]
                ctx.R1 = Loads.Word(ctx.R1);
                // MOV R4, #0x1
                ctx.R4 = unchecked((uint)0X1);
                // LDRH R2, [R1]
                ctx.R2 = Loads.Halfword(ctx.R1);
                // MOV R5, #0x1
                ctx.R5 = unchecked((uint)0X1);
                // BIC R2, R2, R4
                ctx.R2 = ctx.R2 & ~ctx.R4;
                // ORR R2, R2, R5
                ctx.R2 = ctx.R2 | ctx.R5;
                // STRH R2, [R1]
                Memory.Write16(ctx.R1, (ushort)ctx.R2);
                // LDRH R2, [R1, #0x2]
                ctx.R2 = Loads.Halfword(ctx.R1 + 2);
                // BIC R2, R2, R4
                ctx.R2 = ctx.R2 & ~ctx.R4;
                // LDR R4, [R0, #0x14]
                ctx.R4 = Loads.Word(ctx.R0 + 20);
                // LSL R4, R4, #0x10
                ctx.R4 = ctx.R4 << 0X10;
                // LSR R4, R4, #0x10
                ctx.R4 = ctx.R4 >> 0X10;
                // AND R4, R4, R5
                ctx.R4 = ctx.R4 & ctx.R5;
                // ORR R2, R2, R4
                ctx.R2 = ctx.R2 | ctx.R4;
                // STRH R2, [R1, #0x2]
                Memory.Write16(ctx.R1 + 2, (ushort)ctx.R2);
                // LDR R4, [R0, #0x24]
                ctx.R4 = Loads.Word(ctx.R0 + 36);
                // LDRH R2, [R1]
                ctx.R2 = Loads.Halfword(ctx.R1);
                // LSL R4, R4, #0x10
                ctx.R4 = ctx.R4 << 0X10;
                // LDR R5, [PC] (0x020DC5F8)
                Scheduler.Cycles += ReadWordCycles(0x020DC5F8);
                // Loaded from the literal word at 0x020DC5F8. Masking with it keeps bit 0 and
                // clears bits 1–15. Shifting left 17 and right 16 puts the low 15 bits of the
                // field in bits 1–15; for example, 0x1234 becomes 0x2468. R5 >> 17 later gives
                // 0x7FFF for the compare against [R0+0x28].
                ctx.R5 = 0XFFFF0001u;
                // LSR R4, R4, #0x10
                ctx.R4 = ctx.R4 >> 0X10;
                // LSL R4, R4, #0x11
                ctx.R4 = ctx.R4 << 0X11;
                // AND R2, R2, R5
                ctx.R2 = ctx.R2 & ctx.R5;
                // LSR R4, R4, #0x10
                ctx.R4 = ctx.R4 >> 0X10;
                // ORR R2, R2, R4
                ctx.R2 = ctx.R2 | ctx.R4;
                // STRH R2, [R1]
                Memory.Write16(ctx.R1, (ushort)ctx.R2);
                // LDR R4, [R0, #0x28]
                ctx.R4 = Loads.Word(ctx.R0 + 40);
                // LDRH R2, [R1, #0x2]
                ctx.R2 = Loads.Halfword(ctx.R1 + 2);
                // LSL R4, R4, #0x10
                ctx.R4 = ctx.R4 << 0X10;
                // LSR R4, R4, #0x10
                ctx.R4 = ctx.R4 >> 0X10;
                // LSL R4, R4, #0x11
                ctx.R4 = ctx.R4 << 0X11;
                // AND R2, R2, R5
                ctx.R2 = ctx.R2 & ctx.R5;
                // LSR R4, R4, #0x10
                ctx.R4 = ctx.R4 >> 0X10;
                // ORR R2, R2, R4
                ctx.R2 = ctx.R2 | ctx.R4;
                // STRH R2, [R1, #0x2]
                Memory.Write16(ctx.R1 + 2, (ushort)ctx.R2);
                // LDR R4, [R0, #0x28]
                ctx.R4 = Loads.Word(ctx.R0 + 40);
                // LSR R2, R5, #0x11
                ctx.R2 = ctx.R5 >> 0X11;
                // CMP R4, R2
                uint cmp_lhs = ctx.R4; uint cmp_rhs = ctx.R2; uint cmp_result = unchecked(cmp_lhs - cmp_rhs); ctx.N = (int)(cmp_result) < 0; ctx.Z = (cmp_result) == 0; ctx.C = cmp_lhs >= cmp_rhs; ctx.V = (int)(((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_result))) < 0;
                // BEQ L4
                if (ctx.Z)
                    {
                        // When [R0+0x28] equals 0x7FFF, the length and call are skipped and the
                        // routine goes straight to the epilogue.
                        Scheduler.Cycles += JumpCycles(0X020DC5F4, true);
                        goto L4;
                    }
                // LDR R2, [R0, #0x1c]
                Scheduler.Cycles += FetchCycles(0x020DC560, 6, true);
                // R4 = [R0+0x1C] * [R0+0x28] is an offset. R0 becomes [R3+4] minus that offset.
                ctx.R2 = Loads.Word(ctx.R0 + 28);
                // LDR R0, [R3, #0x4]
                ctx.R0 = Loads.Word(ctx.R3 + 4);
                // MUL R4, R2, R4
                ctx.R4 = unchecked(ctx.R2 * ctx.R4);
                // SUB R0, R0, R4
                uint sub_lhs = ctx.R0; uint sub_rhs = ctx.R4; uint sub_result = unchecked(sub_lhs - sub_rhs); ctx.R0 = sub_result;
                // CMP R2, R0
                uint bhi_lhs = ctx.R2; uint bhi_rhs = ctx.R0; uint bhi_result = unchecked(bhi_lhs - bhi_rhs); ctx.Z = (bhi_result) == 0; ctx.C = bhi_lhs >= bhi_rhs;
                // BLS L0
                if (!ctx.C || ctx.Z)
                    {
                        // Unsigned LS: R2 is kept when it does not exceed the remainder.
                        Scheduler.Cycles += JumpCycles(0X020DC57C, true);
                    }
                    else
                    {
                        // Otherwise R2 is clamped to the remainder. For example, size 0x100, total
                        // 0x250 and index 2 leave 0x50.
                        Scheduler.Cycles += FetchCycles(0x020DC560, 1, true);
                        // MOV R2, R0
                        ctx.R2 = ctx.R0;
                    }
L0: ;
                // LDR R0, [R3]
                Scheduler.Cycles += FetchCycles(0x020DC560, 2, true) + FetchCycles(0x020DC580, 3, true);
                // Arguments for the call: R0 = [R3] + offset, R1 = pointer + 4, R2 = clamped
                // length.
                ctx.R0 = Loads.Word(ctx.R3);
                // ADD R1, R1, #0x4
                ctx.R1 = unchecked(ctx.R1 + 0X4);
                // ADD R0, R0, R4
                uint add_rd = ctx.R0;
                uint add_op2 = ctx.R4;
                uint add_result = unchecked(add_rd + add_op2);
                ctx.N = (int)(add_result) < 0; ctx.Z = (add_result) == 0; ctx.C = add_result < add_rd; ctx.V = (int)(((add_rd ^ add_result) & (add_op2 ^ add_result))) < 0; ctx.R0 = add_result;
                // BL FUN_01FF9A60
                Scheduler.Cycles += 2;
                // Thumb return address, as in the other calls.
                ctx.R14 = 0X020DC587;
                Recomp.PushActiveCall(0X020DC586);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                // When unwinding cannot resume at 0x020DC586, the routine returns so the unwind
                // keeps going.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0X020DC586)) return;
L1: ;
                Scheduler.Cycles += 1 + FetchCycles(0x020DC580, 1, true);
                // POP {R3, R4, R5, PC}
                uint temp_sp_1 = ctx.R13;
                uint temp_addr_1 = temp_sp_1;
                ctx.R3 = Memory.Read32(temp_addr_1);
                ctx.R4 = Memory.Read32(temp_addr_1 + 4);
                ctx.R5 = Memory.Read32(temp_addr_1 + 8);
                uint temp_value_1 = Memory.Read32(temp_addr_1 + 12);
                Scheduler.Cycles -= SequentialSaving(temp_addr_1, 4, false);
                ctx.R13 = temp_sp_1 + 0X10;
                Scheduler.Cycles += JumpCycles(temp_value_1, (temp_value_1 & 1) != 0);
                if ((temp_value_1 & ~1u) != callerReturn)
                    {
                        uint return_target = temp_value_1 & ~1u;
                        // A popped PC that names one of this routine's labels continues there
                        // instead of leaving.
                        if (return_target <= 0X020DC588u)
                        {
                            switch (return_target)
                            {
                                case 0X020DC57C:
                                    goto L0;
                                case 0X020DC588:
                                    goto L2;
                            }
                        }
                        else
                        {
                            switch (return_target)
                            {
                                case 0X020DC59E:
                                    goto L3;
                                case 0X020DC5F4:
                                    goto L4;
                            }
                        }
                        // Covers 0x020DC512 up to 0x020DC600. This includes the literal words at
                        // 0x020DC5F8 and 0x020DC5FC.
                        if ((temp_value_1 & ~1u) - 0X020DC512 < 0XEEu)
                            throw Recomp.JumpError("FUN_020DC510", 0x020DC586, temp_value_1);
                        uint temp_value_1_spill = ctx.R14;
                        Recomp.IndirectJump(ctx, temp_value_1);
                        Recomp.TailJump(ctx, temp_value_1_spill, callerReturn);
                    }
                ctx.WriteCPSR((ctx.CPSR & ~0X20u) | ((temp_value_1 & 0x1) << 5), 0xFF);
                // Keeps the normal exit from falling into L2.
                return;
L2: ;
                // Reached for states other than 3 and 4. Bit 0 of the first halfword is cleared.
                // R5 becomes 1 only when [R0+0x18] equals [R0+0x10].
                Scheduler.Cycles += FetchCycles(0x020DC580, 10, true);
                // LDR R2, [R1]
                ctx.R2 = Loads.Word(ctx.R1);
                // MOV R1, #0x1
                ctx.R1 = unchecked((uint)0X1);
                // LDRH R4, [R2]
                ctx.R4 = Loads.Halfword(ctx.R2);
                // MOV R5, #0x1
                ctx.R5 = unchecked((uint)0X1);
                // BIC R4, R4, R1
                ctx.R4 = ctx.R4 & ~ctx.R1;
                // STRH R4, [R2]
                Memory.Write16(ctx.R2, (ushort)ctx.R4);
                // LDR R4, [R0, #0x18]
                ctx.R4 = Loads.Word(ctx.R0 + 24);
                // LDR R1, [R0, #0x10]
                ctx.R1 = Loads.Word(ctx.R0 + 16);
                // CMP R4, R1
                uint cmp_lhs_1 = ctx.R4; uint cmp_rhs_1 = ctx.R1; uint cmp_result_1 = unchecked(cmp_lhs_1 - cmp_rhs_1); ctx.Z = (cmp_result_1) == 0; ctx.V = (int)(((cmp_lhs_1 ^ cmp_rhs_1) & (cmp_lhs_1 ^ cmp_result_1))) < 0;
                // BEQ L3
                if (ctx.Z)
                    {
                        Scheduler.Cycles += JumpCycles(0X020DC59E, true);
                    }
                    else
                    {
                        Scheduler.Cycles += FetchCycles(0x020DC580, 1, true);
                        // MOV R5, #0x0
                        ctx.R5 = unchecked((uint)0X0);
                    }
L3: ;
                // Bit 1 takes bit 0 of R5, and bit 2 takes bit 0 of [R0+0x14]. Bits 3–7 take the
                // low five bits of [R0+0x10]; for example, 0x13 gives 0x98.
                Scheduler.Cycles += FetchCycles(0x020DC580, 1, true) + FetchCycles(0x020DC5A0, 16, true) + FetchCycles(0x020DC5C0, 16, true) + FetchCycles(0x020DC5E0, 10, true);
                // LDRH R1, [R2]
                ctx.R1 = Loads.Halfword(ctx.R2);
                // MOV R4, #0x2
                ctx.R4 = unchecked((uint)0X2);
                // BIC R1, R1, R4
                ctx.R1 = ctx.R1 & ~ctx.R4;
                // LSL R4, R5, #0x18
                ctx.R4 = ctx.R5 << 0X18;
                // LSR R4, R4, #0x18
                ctx.R4 = ctx.R4 >> 0X18;
                // LSL R4, R4, #0x1f
                ctx.R4 = ctx.R4 << 0X1f;
                // LSR R4, R4, #0x1e
                ctx.R4 = ctx.R4 >> 0X1e;
                // ORR R1, R1, R4
                ctx.R1 = ctx.R1 | ctx.R4;
                // STRH R1, [R2]
                Memory.Write16(ctx.R2, (ushort)ctx.R1);
                // LDRH R1, [R2]
                ctx.R1 = Loads.Halfword(ctx.R2);
                // MOV R4, #0x4
                ctx.R4 = unchecked((uint)0X4);
                // BIC R1, R1, R4
                ctx.R1 = ctx.R1 & ~ctx.R4;
                // LDR R4, [R0, #0x14]
                ctx.R4 = Loads.Word(ctx.R0 + 20);
                // LSL R4, R4, #0x10
                ctx.R4 = ctx.R4 << 0X10;
                // LSR R4, R4, #0x10
                ctx.R4 = ctx.R4 >> 0X10;
                // LSL R4, R4, #0x1f
                ctx.R4 = ctx.R4 << 0X1f;
                // LSR R4, R4, #0x1d
                ctx.R4 = ctx.R4 >> 0X1d;
                // ORR R1, R1, R4
                ctx.R1 = ctx.R1 | ctx.R4;
                // STRH R1, [R2]
                Memory.Write16(ctx.R2, (ushort)ctx.R1);
                // LDR R0, [R0, #0x10]
                ctx.R0 = Loads.Word(ctx.R0 + 16);
                // LDRH R1, [R2]
                ctx.R1 = Loads.Halfword(ctx.R2);
                // LSL R0, R0, #0x18
                ctx.R0 = ctx.R0 << 0X18;
                // LSR R0, R0, #0x18
                ctx.R0 = ctx.R0 >> 0X18;
                // MOV R4, #0xf8
                ctx.R4 = unchecked((uint)0Xf8);
                // LSL R0, R0, #0x1b
                ctx.R0 = ctx.R0 << 0X1b;
                // BIC R1, R1, R4
                ctx.R1 = ctx.R1 & ~ctx.R4;
                // LSR R0, R0, #0x18
                ctx.R0 = ctx.R0 >> 0X18;
                // ORR R0, R0, R1
                ctx.R0 = ctx.R0 | ctx.R1;
                // STRH R0, [R2]
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                // LDRH R1, [R2]
                ctx.R1 = Loads.Halfword(ctx.R2);
                // LDR R0, [PC] (0x020DC5FC)
                Scheduler.Cycles += ReadWordCycles(0x020DC5FC);
                // Loaded from the literal word at 0x020DC5FC. It clears bits 9–15. The low byte of
                // the halfword at R3+0xC is then moved into bits 8–15 and ORed in; for example,
                // 0xAB gives 0xAB00.
                ctx.R0 = 0XFFFF01FFu;
                // AND R1, R1, R0
                ctx.R1 = ctx.R1 & ctx.R0;
                // LDRH R0, [R3, #0xc]
                ctx.R0 = Loads.Halfword(ctx.R3 + 12);
                // LSL R0, R0, #0x18
                ctx.R0 = ctx.R0 << 0X18;
                // LSR R0, R0, #0x18
                ctx.R0 = ctx.R0 >> 0X18;
                // LSL R0, R0, #0x18
                ctx.R0 = ctx.R0 << 0X18;
                // LSR R0, R0, #0x10
                uint lsr_d = ctx.R0;
                // The carry from LSR #16 is bit 15 of the shifted value.
                ctx.C = (lsr_d & 0X8000) != 0; ctx.R0 = lsr_d >> 0X10;
                // ORR R0, R0, R1
                uint orr_result = ctx.R0 | ctx.R1;
                // Sets N and Z from the combined value. The halfwords at +2 and +4 then take the
                // low 16 bits of [R3+0x18] and [R3+4].
                ctx.N = (int)(orr_result) < 0; ctx.Z = (orr_result) == 0; ctx.R0 = orr_result;
                // STRH R0, [R2]
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                // LDR R0, [R3, #0x18]
                ctx.R0 = Loads.Word(ctx.R3 + 24);
                // STRH R0, [R2, #0x2]
                Memory.Write16(ctx.R2 + 2, (ushort)ctx.R0);
                // LDR R0, [R3, #0x4]
                ctx.R0 = Loads.Word(ctx.R3 + 4);
                // STRH R0, [R2, #0x4]
                Memory.Write16(ctx.R2 + 4, (ushort)ctx.R0);
// Shared epilogue for the fall-through and for the BEQ from the 0x7FFF check.
L4: ;
                uint temp_value_2;
                while (true)
                    {
                        Scheduler.Cycles += 1 + FetchCycles(0x020DC5E0, 1, true);
                        // POP {R3, R4, R5, PC}
                        uint temp_sp_2 = ctx.R13;
                        uint temp_addr_2 = temp_sp_2;
                        ctx.R3 = Memory.Read32(temp_addr_2);
                        ctx.R4 = Memory.Read32(temp_addr_2 + 4);
                        ctx.R5 = Memory.Read32(temp_addr_2 + 8);
                        temp_value_2 = Memory.Read32(temp_addr_2 + 12);
                        Scheduler.Cycles -= SequentialSaving(temp_addr_2, 4, false);
                        ctx.R13 = temp_sp_2 + 0X10;
                        Scheduler.Cycles += JumpCycles(temp_value_2, (temp_value_2 & 1) != 0);
                        // The normal return skips both the dispatch and the range check.
                        if ((temp_value_2 & ~1u) == callerReturn)
                            goto L5;
                        uint pop_target = temp_value_2 & ~1u;
                        // Popped PCs at L0, L2 or L3 re-enter those blocks. 0x020DC5F4 runs this
                        // epilogue again. Any other value leaves the loop for the range check.
                        if (pop_target <= 0X020DC588u)
                        {
                            switch (pop_target)
                            {
                                case 0X020DC57C:
                                    goto L0;
                                case 0X020DC588:
                                    goto L2;
                            }
                            break;
                        }
                        if (pop_target == 0X020DC59E)
                            goto L3;
                        if (pop_target != 0X020DC5F4)
                            break;
                    }
                if ((temp_value_2 & ~1u) - 0X020DC512 < 0XEEu)
                    throw Recomp.JumpError("FUN_020DC510", 0x020DC5F4, temp_value_2);
                // Saved before IndirectJump, which can overwrite R14.
                uint temp_value_2_spill = ctx.R14;
                Recomp.IndirectJump(ctx, temp_value_2);
                Recomp.TailJump(ctx, temp_value_2_spill, callerReturn);
L5: ;
                ctx.WriteCPSR((ctx.CPSR & ~0X20u) | ((temp_value_2 & 0x1) << 5), 0xFF);
            }
        }
    }
}
