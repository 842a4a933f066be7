/*
 * Runs one step of a state machine for the record whose address arrives in ctx.R0, working on
 * emulated ARM registers, flags and memory. The word at +44 picks a handler through a table of
 * 16-bit offsets. The handlers use several parts of the record: a step counter at +48, an
 * accumulator at +28, a pointer at +40 and a byte index at +52. Most of them end by advancing the
 * state or storing a new one. All handlers but one leave 1 in R0, and one leaves 0. Every call
 * goes through Funcs with a Thumb return address, and the labels can be resumed after unwinding.
 * The shared epilogue pops the saved registers and returns to the caller or jumps to the popped
 * address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes the record pointer in ctx.R0 and, on the normal return path, leaves 1 or 0 in
            /// ctx.R0. It saves R4, R5 and R6 on the emulated stack and restores them before
            /// leaving, and charges cycles to Scheduler for each instruction group it executes.
            /// </summary>
            public static void FUN_020D4B14(RecompContext ctx)
            {
            Recomp.NoteEntry(0x020D4B14);
            // Keeps the caller's link register with the Thumb bit cleared. The exit compares the
            // popped PC against it to tell a plain return from a jump elsewhere.
            uint returnAddress = ctx.R14 & ~1u;
            uint lhs, rhs, result;
            // When the runtime is resuming an unwound frame, control goes straight to the label
            // matching the saved resume address and skips the prologue below, so the stack frame
            // is not pushed a second time. Each listed address is either the point just after a
            // call or a block head in this function.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x020D4B4C)) goto loc_020D4B4C; if (Recomp.TakePendingResume(0x020D4B50)) goto loc_020D4B50; if (Recomp.TakePendingResume(0x020D4B52)) goto loc_020D4B52; if (Recomp.TakePendingResume(0x020D4B7C)) goto loc_020D4B7C; if (Recomp.TakePendingResume(0x020D4B8C)) goto loc_020D4B8C; if (Recomp.TakePendingResume(0x020D4B9A)) goto loc_020D4B9A; if (Recomp.TakePendingResume(0x020D4BA8)) goto loc_020D4BA8; if (Recomp.TakePendingResume(0x020D4BAA)) goto loc_020D4BAA; if (Recomp.TakePendingResume(0x020D4BB0)) goto loc_020D4BB0; if (Recomp.TakePendingResume(0x020D4BB4)) goto loc_020D4BB4; if (Recomp.TakePendingResume(0x020D4BBC)) goto loc_020D4BBC; if (Recomp.TakePendingResume(0x020D4BC2)) goto loc_020D4BC2; if (Recomp.TakePendingResume(0x020D4BC8)) goto loc_020D4BC8; if (Recomp.TakePendingResume(0x020D4BD0)) goto loc_020D4BD0; if (Recomp.TakePendingResume(0x020D4BD8)) goto loc_020D4BD8; if (Recomp.TakePendingResume(0x020D4BE2)) goto loc_020D4BE2; if (Recomp.TakePendingResume(0x020D4BEE)) goto loc_020D4BEE; if (Recomp.TakePendingResume(0x020D4BF6)) goto loc_020D4BF6; if (Recomp.TakePendingResume(0x020D4BFE)) goto loc_020D4BFE; if (Recomp.TakePendingResume(0x020D4C12)) goto loc_020D4C12; if (Recomp.TakePendingResume(0x020D4C16)) goto loc_020D4C16; if (Recomp.TakePendingResume(0x020D4C1E)) goto loc_020D4C1E; if (Recomp.TakePendingResume(0x020D4C24)) goto loc_020D4C24; if (Recomp.TakePendingResume(0x020D4C2C)) goto loc_020D4C2C; if (Recomp.TakePendingResume(0x020D4C32)) goto loc_020D4C32; if (Recomp.TakePendingResume(0x020D4C40)) goto loc_020D4C40; if (Recomp.TakePendingResume(0x020D4C56)) goto loc_020D4C56; if (Recomp.TakePendingResume(0x020D4C5E)) goto loc_020D4C5E; if (Recomp.TakePendingResume(0x020D4C64)) goto loc_020D4C64; if (Recomp.TakePendingResume(0x020D4C76)) goto loc_020D4C76; if (Recomp.TakePendingResume(0x020D4C86)) goto loc_020D4C86; if (Recomp.TakePendingResume(0x020D4C96)) goto loc_020D4C96; if (Recomp.TakePendingResume(0x020D4C98)) goto loc_020D4C98; if (Recomp.TakePendingResume(0x020D4CB8)) goto loc_020D4CB8; if (Recomp.TakePendingResume(0x020D4CBE)) goto loc_020D4CBE; if (Recomp.TakePendingResume(0x020D4CD8)) goto loc_020D4CD8; if (Recomp.TakePendingResume(0x020D4CE2)) goto loc_020D4CE2; if (Recomp.TakePendingResume(0x020D4CEC)) goto loc_020D4CEC; if (Recomp.TakePendingResume(0x020D4CF6)) goto loc_020D4CF6; if (Recomp.TakePendingResume(0x020D4CF8)) goto loc_020D4CF8; if (Recomp.TakePendingResume(0x020D4CFC)) goto loc_020D4CFC; if (Recomp.TakePendingResume(0x020D4CFE)) goto loc_020D4CFE; }
            // Fetch cost for the prologue is charged first. The runtime can then handle any
            // scheduled events at this block head once the cycle count has reached the next event.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4B00, 6, true) + CPUTiming.FetchCycles(0x020D4B20, 1, true);
            Recomp.NoteBlock(ctx, 0x020D4B14);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D4B14);
            // Pushes R4, R5, R6 and LR as one four-word block just below SP, lowest register at
            // the lowest address. The epilogue reads them back from the same offsets.
            uint stackPointer = ctx.R13;
            uint pushBase = stackPointer - 16;
            Memory.Write32(pushBase, ctx.R4);
            Memory.Write32(pushBase + 4, ctx.R5);
            Memory.Write32(pushBase + 8, ctx.R6);
            Memory.Write32(pushBase + 12, ctx.R14);
            // The four stores are charged as one sequential burst, so the saving against four
            // separate accesses is taken back off the cycle total.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);
            ctx.R13 = stackPointer - 16;
            // Reserves 24 bytes of locals under the saved registers, making a 40-byte frame. Only
            // the 4BD0 handler uses this area: it fills it with three 8-byte copies and passes its
            // address on.
            ctx.R13 = ctx.R13 - 24;
            // R4 holds the record pointer from here on, because R0 is overwritten by call
            // arguments and results. The 4B7C path moves R4 away from the record, but it does not
            // read R4 as the record pointer again before the registers are restored.
            ctx.R4 = ctx.R0;
            // The word at +44 is the state index. The constant in R5 comes from the literal word
            // at 0x020D4D04, and that load is charged separately.
            ctx.R1 = Loads.Word(ctx.R4 + 44);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4D04);
            // R5 is a fixed base address. The 4C32 handler reads its limits at offsets 16, 64, 84,
            // 88 and 120 from R5 without setting it again.
            ctx.R5 = 0x02112A48;
            lhs = ctx.R1;
            rhs = 14;
            result = lhs - rhs;
            ctx.Z = result == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // This is an unsigned comparison, so any index above 14 goes to 4BA8 and returns 1
            // with no other effect. That includes values that are negative when read as signed,
            // such as 0xFFFFFFFF. As a result the table is only indexed with 0 to 14.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4BA8, true);
                goto loc_020D4BA8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4B20, 6, true);
            lhs = ctx.R1;
            rhs = ctx.R1;
            // Doubles the index to a byte offset into 16-bit entries. The table starts at
            // 0x020D4B28 + 6 = 0x020D4B2E, so index 3 reads the halfword at 0x020D4B34.
            result = lhs + rhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R2 = result;
            ctx.R2 = ctx.R2 + 0x020D4B28;
            ctx.R2 = Loads.Halfword(ctx.R2 + 6);
            // Shifting left 16 and then arithmetic right 16 sign-extends the entry, so an offset
            // can point backwards. C takes bit 15, the last bit shifted out.
            ctx.R2 = ctx.R2 << 16;
            result = (uint)((int)ctx.R2 >> 16);
            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = (ctx.R2 & 0x8000u) != 0;
            ctx.R2 = result;
            // The target is 0x020D4B30 plus the signed entry. The switch accepts only the nine
            // handler addresses below; any other target throws a SwitchError naming the table site
            // 0x020D4B2C.
            uint tableTarget = 0x020D4B30 + ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(tableTarget, true);
            // Bit 0 is masked off because Thumb addresses may carry it.
            switch (tableTarget & ~1u)
            {
                case 0x020D4B4C: goto loc_020D4B4C;
                case 0x020D4B52: goto loc_020D4B52;
                case 0x020D4B9A: goto loc_020D4B9A;
                case 0x020D4BB4: goto loc_020D4BB4;
                case 0x020D4BD0: goto loc_020D4BD0;
                case 0x020D4C32: goto loc_020D4C32;
                case 0x020D4CBE: goto loc_020D4CBE;
                case 0x020D4CF8: goto loc_020D4CF8;
                case 0x020D4CFC: goto loc_020D4CFC;
            }
            throw Recomp.SwitchError("FUN_020D4B14", 0x020D4B2C, tableTarget);

                // State handler: calls FUN_020D4958 and then returns 1 without changing the state.
                loc_020D4B4C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4B40, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4958, true);
            // LR is set to the address after the call with bit 0 set for Thumb, so 0x020D4B51
            // stands for the resume point 0x020D4B50. The active-call stack records that point for
            // the duration of the call, and every call below follows the same pattern.
            ctx.R14 = 0x020D4B51; Recomp.PushActiveCall(0x020D4B50);
            Funcs.FUN_020D4958(ctx); Recomp.PopActiveCall();
            // If the callee left the runtime unwinding, execution continues here only when
            // TryResumeAt accepts this address. Otherwise the function returns at once and leaves
            // the unwinding to outer frames.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4B50)) return;
                loc_020D4B50:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4B40, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4CFC, true);
                goto loc_020D4CFC;

                // State handler: adds 1 << 12 = 4096 to the signed word at +28 on every call and
                // acts only once the sum becomes positive. Starting from -8192, the first call
                // gives -4096 and the second gives 0, and both are skipped. The third call gives
                // 4096 and triggers.
                loc_020D4B52:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4B40, 7, true);
                ctx.R0 = 0x00000001;
                ctx.R1 = Loads.Word(ctx.R4 + 28);
                ctx.R0 = ctx.R0 << 12;
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R4 + 28, ctx.R0);
                lhs = ctx.R0;
                rhs = 0x00000000;
                result = lhs - rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                // Comparing with zero leaves V clear, so this branch is taken when the new sum is
                // zero or negative.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4B7C, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4B60, 14, true);
                    // Loads the signed halfword at +24 of the object whose address is stored at
                    // +40 of the record.
                    ctx.R2 = Loads.Word(ctx.R4 + 40);
                    ctx.R0 = 0x00000018;
                    ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                    ctx.R0 = 0x00000006;
                    // Clears bits 1 and 2 and then sets bit 1, so that two-bit field ends up as 1
                    // whatever it held before. The other bits are kept.
                    ctx.R1 = ctx.R1 & ~ctx.R0;
                    ctx.R0 = 0x00000002;
                    ctx.R0 = ctx.R0 | ctx.R1;
                    Memory.Write16(ctx.R2 + 24, (ushort)ctx.R0);
                    ctx.R0 = 0x00000000;
                    // After triggering, the accumulator at +28 and the counter at +48 are reset.
                    // The state at +44 then advances by one, so the next call runs the next table
                    // entry.
                    Memory.Write32(ctx.R4 + 28, ctx.R0);
                    Memory.Write32(ctx.R4 + 48, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R4 + 44);
                    ctx.R0 = ctx.R0 + 0x00000001;
                    Memory.Write32(ctx.R4 + 44, ctx.R0);
                }
                // Both outcomes of the test above reach this point, so FUN_02029164 runs on every
                // call in this state.
                loc_020D4B7C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4B60, 2, true) + CPUTiming.FetchCycles(0x020D4B80, 6, true);
                // R5 now holds the object pointer from +40, and the code after the call uses it.
                ctx.R5 = Loads.Word(ctx.R4 + 40);
                ctx.R0 = 0x000000F7;
                ctx.R0 = ctx.R0 << 2;
                ctx.R4 = ctx.R4 + 28;
                // The arguments are R0 = object + (0xF7 << 2 = 988) and R1 = the address of the
                // record's +28 word. The add of zero only copies R4 while setting flags.
                ctx.R0 = ctx.R5 + ctx.R0;
                lhs = ctx.R4;
                rhs = 0x00000000;
                result = lhs + rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < lhs; ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R1 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
            ctx.R14 = 0x020D4B8D; Recomp.PushActiveCall(0x020D4B8C);
            Funcs.FUN_02029164(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4B8C)) return;
                loc_020D4B8C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4B80, 7, true);
                // Sets bit 0 of the halfword at +24 of the same object and leaves the other bits
                // unchanged. The handler then returns 1.
                ctx.R1 = Loads.Halfword(ctx.R5 + 24);
                ctx.R0 = 0x00000001;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 0x00000001;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R5 + 24, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4CFC, true);
                goto loc_020D4CFC;

                // State handler: increments the counter at +48 and compares it with 0xA5 << 2 =
                // 660. The state advances only when the counter exceeds 660, so a counter starting
                // from zero moves on at the 661st call.
                loc_020D4B9A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4B80, 3, true) + CPUTiming.FetchCycles(0x020D4BA0, 4, true);
                ctx.R0 = Loads.Word(ctx.R4 + 48);
                ctx.R2 = ctx.R0 + 0x00000001;
                ctx.R0 = 0x000000A5;
                ctx.R0 = ctx.R0 << 2;
                Memory.Write32(ctx.R4 + 48, ctx.R2);
                lhs = ctx.R2;
                rhs = ctx.R0;
                result = lhs - rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                // This is a signed greater-than test against 660.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4BAA, true);
                    goto loc_020D4BAA;
                }
                // Also the target of the out-of-range check at entry. It returns 1 and changes
                // nothing else.
                loc_020D4BA8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4BA0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4CFC, true);
                goto loc_020D4CFC;

                // Resets the counter. R1 still holds the state index read at entry, so R0 becomes
                // index + 1.
                loc_020D4BAA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4BA0, 3, true);
                ctx.R0 = 0x00000000;
                Memory.Write32(ctx.R4 + 48, ctx.R0);
                lhs = ctx.R1;
                rhs = 0x00000001;
                result = lhs + rhs;
                ctx.C = result < lhs; ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
                // Shared tail that stores R0 into the state word at +44 and returns 1. It is
                // reached with index + 1, or with the fixed value 10 from the 4BB4 handler. It is
                // also a block head, so pending events can run here.
                loc_020D4BB0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4BA0, 2, true);
                Recomp.NoteBlock(ctx, 0x020D4BB0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D4BB0);
                Memory.Write32(ctx.R4 + 44, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4CFC, true);
                goto loc_020D4CFC;

                // State handler: calls FUN_020D16B0(1, 8), then FUN_0205A790(1), then FUN_0207B324
                // with the pointer held at +40. It then zeroes +40 and sets the state to 10.
                loc_020D4BB4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4BA0, 4, true);
                ctx.R0 = 0x00000001;
                // The moves that set flags update only N and Z from the constant; C and V keep
                // their earlier values. This applies to each such move in this function.
                result = 0x00000008;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R1 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D16B0, true);
            ctx.R14 = 0x020D4BBD; Recomp.PushActiveCall(0x020D4BBC);
            Funcs.FUN_020D16B0(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4BBC)) return;
                loc_020D4BBC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4BA0, 2, true) + CPUTiming.FetchCycles(0x020D4BC0, 1, true);
                result = 0x00000001;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R0 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A790, true);
            ctx.R14 = 0x020D4BC3; Recomp.PushActiveCall(0x020D4BC2);
            Funcs.FUN_0205A790(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4BC2)) return;
                loc_020D4BC2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4BC0, 3, true);
                ctx.R0 = Loads.Word(ctx.R4 + 40);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207B324, true);
            ctx.R14 = 0x020D4BC9; Recomp.PushActiveCall(0x020D4BC8);
            Funcs.FUN_0207B324(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4BC8)) return;
                loc_020D4BC8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4BC0, 4, true);
                // The pointer at +40 is cleared only after FUN_0207B324 has received it.
                ctx.R0 = 0x00000000;
                Memory.Write32(ctx.R4 + 40, ctx.R0);
                ctx.R0 = 0x0000000A;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4BB0, true);
                goto loc_020D4BB0;

                // State handler: R5 = 1 serves as a default flag. After FUN_020D3AC8(1) and
                // FUN_020D3CC4, the flag becomes 0 if the table byte for the index at +52 is
                // nonzero.
                loc_020D4BD0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4BC0, 4, true);
                ctx.R0 = 0x00000001;
                result = 0x00000001;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R5 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3AC8, true);
            ctx.R14 = 0x020D4BD9; Recomp.PushActiveCall(0x020D4BD8);
            Funcs.FUN_020D3AC8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4BD8)) return;
                loc_020D4BD8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4BC0, 4, true) + CPUTiming.FetchCycles(0x020D4BE0, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4D08);
                // 0xFFF40000 comes from the literal word at 0x020D4D08. FUN_020D3CC4 receives R0 =
                // 1, R1 = 4, R2 = 0xFFF40000.
                ctx.R2 = 0xFFF40000;
                ctx.R0 = 0x00000001;
                result = 0x00000004;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R1 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3CC4, true);
            ctx.R14 = 0x020D4BE3; Recomp.PushActiveCall(0x020D4BE2);
            Funcs.FUN_020D3CC4(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4BE2)) return;
                loc_020D4BE2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4BE0, 5, true);
                ctx.R1 = Loads.Word(ctx.R4 + 52);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4D0C);
                ctx.R0 = 0x0219F7F4;
                // Reads the byte at 0x0219F7F4 + the word at +52, sign-extended, so 0xFF counts as
                // -1 and is still nonzero. For example, byte 0 leaves R5 = 1, and byte -1 sets R5
                // = 0.
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
                result = ctx.R1;
                ctx.Z = result == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4BEE, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4BE0, 1, true);
                    ctx.R5 = 0x00000000;
                }
                loc_020D4BEE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4BE0, 4, true);
                // FUN_020D47EC receives R0 = 1, R1 = the byte just read and R2 = the flag.
                ctx.R0 = 0x00000001;
                lhs = ctx.R5;
                rhs = 0x00000000;
                result = lhs + rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < lhs; ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R2 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D47EC, true);
            ctx.R14 = 0x020D4BF7; Recomp.PushActiveCall(0x020D4BF6);
            Funcs.FUN_020D47EC(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4BF6)) return;
                // Reloads the index at +52 into R2 for use after the copy loop.
                loc_020D4BF6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4BE0, 4, true);
                ctx.R2 = Loads.Word(ctx.R4 + 52);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4D10);
                // Sets up a copy of three 8-byte chunks from 0x020F9C4C into the 24-byte local
                // area at SP. R6 and R5 are the moving source and destination, and R3 counts the
                // passes.
                ctx.R6 = 0x020F9C4C;
                ctx.R5 = ctx.R13;
                ctx.R3 = 0x00000003;
                // The loop head is a block boundary, so events can be handled on each pass. The
                // extra cycle is charged once per pass.
                loc_020D4BFE:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D4BE0, 1, true) + CPUTiming.FetchCycles(0x020D4C00, 3, true);
                Recomp.NoteBlock(ctx, 0x020D4BFE);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D4BFE);
                // Each pass moves two words with one paired load and one paired store, each
                // charged as a sequential burst. Both pointers advance by 8, and after the third
                // pass R3 is zero and SP to SP+23 are filled.
                uint source = ctx.R6;
                ctx.R0 = Memory.Read32(source);
                ctx.R1 = Memory.Read32(source + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                ctx.R6 = source + 8;
                uint destination = ctx.R5;
                Memory.Write32(destination, ctx.R0);
                Memory.Write32(destination + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(destination, 2, true);
                ctx.R5 = destination + 8;
                lhs = ctx.R3;
                rhs = 0x00000001;
                result = lhs - rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                ctx.R3 = result;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4BFE, true);
                    goto loc_020D4BFE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C00, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4D0C);
                ctx.R0 = 0x0219F7F4;
                // Overwrites the fifth copied word, at SP+16, with the sign-extended table byte
                // for the same index. The local block is therefore the copied template with that
                // one field replaced.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                // Passes the address of the local block to FUN_020D4DD8.
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4DD8, true);
            ctx.R14 = 0x020D4C13; Recomp.PushActiveCall(0x020D4C12);
            Funcs.FUN_020D4DD8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4C12)) return;
                loc_020D4C12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C00, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026F4C, true);
            ctx.R14 = 0x020D4C17; Recomp.PushActiveCall(0x020D4C16);
            Funcs.FUN_02026F4C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4C16)) return;
                loc_020D4C16:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C00, 2, true);
                lhs = ctx.R0;
                rhs = 0x00000000;
                result = lhs - rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                // FUN_020249A8 runs only when FUN_02026F4C returns zero in R0. Both paths meet at
                // 4C1E.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4C1E, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C00, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
                    // The return address inside this branch is 0x020D4C1E, the same label the
                    // other path jumps to.
                    ctx.R14 = 0x020D4C1F; Recomp.PushActiveCall(0x020D4C1E);
                    Funcs.FUN_020249A8(ctx); Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4C1E)) return;
                }
                // Next come FUN_02026F38(0) and FUN_020D16B0(0, 8).
                loc_020D4C1E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C00, 1, true) + CPUTiming.FetchCycles(0x020D4C20, 2, true);
                result = 0x00000000;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R0 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026F38, true);
            ctx.R14 = 0x020D4C25; Recomp.PushActiveCall(0x020D4C24);
            Funcs.FUN_02026F38(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4C24)) return;
                loc_020D4C24:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C20, 4, true);
                ctx.R0 = 0x00000000;
                result = 0x00000008;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R1 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D16B0, true);
            ctx.R14 = 0x020D4C2D; Recomp.PushActiveCall(0x020D4C2C);
            Funcs.FUN_020D16B0(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4C2C)) return;
                // The state advances by one through the shared store at 4BB0.
                loc_020D4C2C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C20, 3, true);
                ctx.R0 = Loads.Word(ctx.R4 + 44);
                lhs = ctx.R0;
                rhs = 0x00000001;
                result = lhs + rhs;
                ctx.C = result < lhs; ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4BB0, true);
                goto loc_020D4BB0;

                // State handler: reads a pointer from 0x0219E1EC, adds 9 << 6 = 576 and passes the
                // sum to FUN_0206BF90. The pointer it returns in R0 stays in R0 to the end of this
                // handler and receives every write below.
                loc_020D4C32:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C20, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4D14);
                ctx.R0 = 0x0219E1EC;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = 0x00000009;
                ctx.R0 = ctx.R0 << 6;
                lhs = ctx.R1;
                rhs = ctx.R0;
                result = lhs + rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < lhs; ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF90, true);
            ctx.R14 = 0x020D4C41; Recomp.PushActiveCall(0x020D4C40);
            Funcs.FUN_0206BF90(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4C40)) return;
                // The word at +0xA8 (168) of that object is tested for sign.
                loc_020D4C40:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C40, 5, true);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 0x000000A8;
                ctx.R1 = Loads.Word(ctx.R1);
                lhs = ctx.R1;
                rhs = 0x00000000;
                result = lhs - rhs;
                ctx.N = (int)result < 0; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                // V is clear after comparing with zero, so this branch is taken when the word is
                // zero or positive. The state then jumps ahead by two at 4C5E instead of updating
                // the word.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4C5E, true);
                    goto loc_020D4C5E;
                }
                // For a negative word, the new value is min(limit at R5+16, value + 2). With value
                // -10 and limit -4 this gives -8. With value -5 and limit -4 it gives -4.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C40, 5, true);
                ctx.R2 = ctx.R1 + 0x00000002;
                ctx.R1 = Loads.Word(ctx.R5 + 16);
                ctx.R3 = Loads.Word(ctx.R5 + 16);
                lhs = ctx.R1;
                rhs = ctx.R2;
                result = lhs - rhs;
                ctx.N = (int)result < 0; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                // A signed less-than test: when the limit is below value + 2, the limit is kept in
                // R3.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4C56, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C40, 1, true);
                    ctx.R3 = ctx.R2;
                }
                loc_020D4C56:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C40, 4, true);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 0x000000A8;
                Memory.Write32(ctx.R1, ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4C64, true);
                goto loc_020D4C64;

                // Adding 2 to the state skips the next table index.
                loc_020D4C5E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C40, 1, true) + CPUTiming.FetchCycles(0x020D4C60, 2, true);
                ctx.R1 = Loads.Word(ctx.R4 + 44);
                ctx.R1 = ctx.R1 + 0x00000002;
                Memory.Write32(ctx.R4 + 44, ctx.R1);
                // Both branches come here. If the word at +24 is positive, it and the words at +72
                // and +120 are each lowered by 2 but not below the limits at R5+88, R5+120 and
                // R5+64. The rule is max(limit, value - 2): value 10 with limit 3 gives 8, and
                // value 4 with limit 3 gives 3.
                loc_020D4C64:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C60, 3, true);
                ctx.R1 = Loads.Word(ctx.R0 + 24);
                lhs = ctx.R1;
                rhs = 0x00000000;
                result = lhs - rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                // When +24 is zero or negative, all three words are left unchanged.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4C98, true);
                    goto loc_020D4C98;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C60, 5, true);
                ctx.R2 = ctx.R1 - 0x00000002;
                ctx.R1 = Loads.Word(ctx.R5 + 88);
                ctx.R3 = Loads.Word(ctx.R5 + 88);
                lhs = ctx.R1;
                rhs = ctx.R2;
                result = lhs - rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                // A signed greater-than test: when the limit is above value - 2, the limit is
                // kept.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4C76, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C60, 1, true);
                    ctx.R3 = ctx.R2;
                }
                loc_020D4C76:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C60, 5, true) + CPUTiming.FetchCycles(0x020D4C80, 2, true);
                // Only +24 was tested for a positive value; +72 and +120 are lowered whatever
                // their sign.
                Memory.Write32(ctx.R0 + 24, ctx.R3);
                ctx.R1 = Loads.Word(ctx.R0 + 72);
                ctx.R3 = Loads.Word(ctx.R5 + 120);
                ctx.R2 = ctx.R1 - 0x00000002;
                ctx.R1 = Loads.Word(ctx.R5 + 120);
                lhs = ctx.R1;
                rhs = ctx.R2;
                result = lhs - rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4C86, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C80, 1, true);
                    ctx.R3 = ctx.R2;
                }
                // Same clamp for +120, using the limit at R5+64.
                loc_020D4C86:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C80, 7, true);
                Memory.Write32(ctx.R0 + 72, ctx.R3);
                ctx.R1 = Loads.Word(ctx.R0 + 120);
                ctx.R3 = Loads.Word(ctx.R5 + 64);
                ctx.R2 = ctx.R1 - 0x00000002;
                ctx.R1 = Loads.Word(ctx.R5 + 64);
                lhs = ctx.R1;
                rhs = ctx.R2;
                result = lhs - rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4C96, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C80, 1, true);
                    ctx.R3 = ctx.R2;
                }
                loc_020D4C96:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C80, 1, true);
                Memory.Write32(ctx.R0 + 120, ctx.R3);
                // Reloads the signed table byte for the index at +52. A nonzero byte returns 1 at
                // once and leaves +0xDC untouched.
                loc_020D4C98:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4C80, 4, true) + CPUTiming.FetchCycles(0x020D4CA0, 1, true);
                ctx.R2 = Loads.Word(ctx.R4 + 52);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4D0C);
                ctx.R1 = 0x0219F7F4;
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R2);
                lhs = ctx.R1;
                rhs = 0x00000000;
                result = lhs - rhs;
                ctx.Z = result == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4CFC, true);
                    goto loc_020D4CFC;
                }
                // +0xDC is offset 220 of the object returned by FUN_0206BF90.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4CA0, 5, true);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 0x000000DC;
                ctx.R1 = Loads.Word(ctx.R1);
                lhs = ctx.R1;
                rhs = 0x00000000;
                result = lhs - rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                // Only a positive word at +0xDC is changed: it is lowered by 1, but not below the
                // limit at R5+84.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4CFC, true);
                    goto loc_020D4CFC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4CA0, 5, true);
                ctx.R2 = ctx.R1 - 0x00000001;
                ctx.R1 = Loads.Word(ctx.R5 + 84);
                ctx.R3 = Loads.Word(ctx.R5 + 84);
                lhs = ctx.R1;
                rhs = ctx.R2;
                result = lhs - rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4CB8, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4CA0, 1, true);
                    ctx.R3 = ctx.R2;
                }
                // R0 is moved to the field's own address for the store, and afterwards R0 is
                // overwritten with the return value 1.
                loc_020D4CB8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4CA0, 3, true);
                lhs = ctx.R0;
                rhs = 0x000000DC;
                result = lhs + rhs;
                ctx.C = result < lhs; ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
                Memory.Write32(ctx.R0, ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4CFC, true);
                goto loc_020D4CFC;

                // State handler: counts calls like 4B9A, with limit 0x4B << 2 = 300. Nothing below
                // runs until the counter at +48 reaches 301, which from zero is the 301st call.
                // The counter is then reset.
                loc_020D4CBE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4CA0, 1, true) + CPUTiming.FetchCycles(0x020D4CC0, 6, true);
                ctx.R0 = Loads.Word(ctx.R4 + 48);
                ctx.R1 = ctx.R0 + 0x00000001;
                ctx.R0 = 0x0000004B;
                ctx.R0 = ctx.R0 << 2;
                Memory.Write32(ctx.R4 + 48, ctx.R1);
                lhs = ctx.R1;
                rhs = ctx.R0;
                result = lhs - rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4CFC, true);
                    goto loc_020D4CFC;
                }
                // Calls FUN_020D16B0(1, 8) and then FUN_020D47EC(0, 0, 0).
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4CC0, 6, true);
                ctx.R0 = 0x00000000;
                Memory.Write32(ctx.R4 + 48, ctx.R0);
                ctx.R0 = 0x00000001;
                result = 0x00000008;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R1 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D16B0, true);
            ctx.R14 = 0x020D4CD9; Recomp.PushActiveCall(0x020D4CD8);
            Funcs.FUN_020D16B0(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4CD8)) return;
                loc_020D4CD8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4CC0, 4, true) + CPUTiming.FetchCycles(0x020D4CE0, 1, true);
                ctx.R0 = 0x00000000;
                ctx.R1 = 0x00000000;
                result = 0x00000000;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R2 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D47EC, true);
            ctx.R14 = 0x020D4CE3; Recomp.PushActiveCall(0x020D4CE2);
            Funcs.FUN_020D47EC(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4CE2)) return;
                // The state advances by one and is stored directly, before FUN_020249A8 and
                // FUN_020D3CC4 run, rather than through the shared tail at 4BB0.
                loc_020D4CE2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4CE0, 5, true);
                ctx.R0 = Loads.Word(ctx.R4 + 44);
                lhs = ctx.R0;
                rhs = 0x00000001;
                result = lhs + rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < lhs; ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
                Memory.Write32(ctx.R4 + 44, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x020D4CED; Recomp.PushActiveCall(0x020D4CEC);
            Funcs.FUN_020249A8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4CEC)) return;
                // FUN_020D3CC4 receives R0 = 0, R1 = 4, R2 = 0xFFF40000, where the constant comes
                // from the literal at 0x020D4D08.
                loc_020D4CEC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4CE0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4D08);
                ctx.R2 = 0xFFF40000;
                ctx.R0 = 0x00000000;
                result = 0x00000004;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R1 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3CC4, true);
            ctx.R14 = 0x020D4CF7; Recomp.PushActiveCall(0x020D4CF6);
            Funcs.FUN_020D3CC4(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D4CF6)) return;
                // The handler returns 1 through 4CFC.
                loc_020D4CF6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4CE0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4CFC, true);
                goto loc_020D4CFC;

                // The only handler that returns 0. It jumps past 4CFC so that R0 is not set to 1.
                loc_020D4CF8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4CE0, 2, true);
                result = 0x00000000;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R0 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4CFE, true);
                goto loc_020D4CFE;

                // Shared exit for every other handler, leaving 1 in R0.
                loc_020D4CFC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4CE0, 1, true);
                result = 0x00000001;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.R0 = result;
                // Epilogue: releases the 24-byte local area and then pops R4, R5, R6 and PC from
                // the layout pushed at entry. The extra cycle is an internal one charged with the
                // pop.
                loc_020D4CFE:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D4CE0, 1, true) + CPUTiming.FetchCycles(0x020D4D00, 1, true);
                ctx.R13 = ctx.R13 + 24;
                uint popBase = ctx.R13;
                ctx.R4 = Memory.Read32(popBase);
                ctx.R5 = Memory.Read32(popBase + 4);
                ctx.R6 = Memory.Read32(popBase + 8);
                // The saved LR slot is read as the new PC. Bit 0 of that value selects Thumb state
                // below.
                uint poppedPC = Memory.Read32(popBase + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
                ctx.R13 = popBase + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(poppedPC, (poppedPC & 1) != 0);
                // In the usual case the popped address matches the caller's link register,
                // ignoring bit 0, and the function returns.
                if ((poppedPC & ~1u) == returnAddress) goto loc_return;
                // A popped address that is a label of this function continues execution at that
                // label.
                switch (poppedPC & ~1u)
                {
                    case 0x020D4B4C: goto loc_020D4B4C;
                    case 0x020D4B52: goto loc_020D4B52;
                    case 0x020D4B7C: goto loc_020D4B7C;
                    case 0x020D4B9A: goto loc_020D4B9A;
                    case 0x020D4BA8: goto loc_020D4BA8;
                    case 0x020D4BAA: goto loc_020D4BAA;
                    case 0x020D4BB0: goto loc_020D4BB0;
                    case 0x020D4BB4: goto loc_020D4BB4;
                    case 0x020D4BD0: goto loc_020D4BD0;
                    case 0x020D4BEE: goto loc_020D4BEE;
                    case 0x020D4BFE: goto loc_020D4BFE;
                    case 0x020D4C1E: goto loc_020D4C1E;
                    case 0x020D4C32: goto loc_020D4C32;
                    case 0x020D4C56: goto loc_020D4C56;
                    case 0x020D4C5E: goto loc_020D4C5E;
                    case 0x020D4C64: goto loc_020D4C64;
                    case 0x020D4C76: goto loc_020D4C76;
                    case 0x020D4C86: goto loc_020D4C86;
                    case 0x020D4C96: goto loc_020D4C96;
                    case 0x020D4C98: goto loc_020D4C98;
                    case 0x020D4CB8: goto loc_020D4CB8;
                    case 0x020D4CBE: goto loc_020D4CBE;
                    case 0x020D4CF8: goto loc_020D4CF8;
                    case 0x020D4CFC: goto loc_020D4CFC;
                    case 0x020D4CFE: goto loc_020D4CFE;
                }
                // Any other address from 0x020D4B16 to 0x020D4D17 throws a JumpError. Addresses
                // below the start wrap to large values under the unsigned subtraction, so they are
                // not thrown and fall through instead.
                if ((poppedPC & ~1u) - 0x020D4B16 < 0x202) throw Recomp.JumpError("FUN_020D4B14", 0x020D4D00, poppedPC);
                // An address outside this function goes to IndirectJump. TailJump then receives
                // the link register as it stood after that call, together with the caller's
                // returnAddress.
                uint linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, poppedPC);
                Recomp.TailJump(ctx, linkRegister, returnAddress);
                // Bit 5 of the CPSR is set from bit 0 of the return address, clearing it first so
                // that a stale value cannot remain.
                loc_return:
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (poppedPC & 1u) << 5, 255);
            }
        }
    }
}
