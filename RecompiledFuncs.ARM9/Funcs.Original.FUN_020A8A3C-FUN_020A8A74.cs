/*
 * Two Thumb routines run on a context holding ARM registers and flags, with stack and data
 * accesses going through Memory and Loads, and cycle costs added to Scheduler.Cycles as each block
 * runs. The first appends the word pointed to by R1 to a growable word array described by the
 * record at R0 (buffer pointer at +0, count at +4, capacity at +8). When that array is full, it
 * first obtains a larger buffer from FUN_020A8BC8. The second passes the addresses 0x14 and 0xC
 * bytes into the record at R0 to FUN_020A414C, then passes the record itself to FUN_020A8E5C, and
 * returns the record pointer in R0. Both save registers on the emulated stack and can be
 * re-entered just after their calls when a resume is pending. On return, both compare the popped
 * address with the entry link register and hand any other address to the indirect-jump path.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Function <c>FUN_020a8a3c</c>.<br/>
        /// </summary>
        /// <param name="ctx">The recompiler context.</param>
        public static void FUN_020A8A3C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A8A3C);
            // The link register with its Thumb bit cleared is kept so the epilogue can tell a
            // normal return from a popped address that points elsewhere.
            uint returnAddress = ctx.R14 & ~1u;
            // Each listed address is a point this function can continue from: a spot after its
            // call or a branch target. A match jumps straight to that label, bypassing the
            // prologue and its cycle charge.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A8A50)) goto Mod_020A8A50;
                if (Recomp.TakePendingResume(0x020A8A5A)) goto Mod_020A8A5A;
                if (Recomp.TakePendingResume(0x020A8A5E)) goto Mod_020A8A5E;
                if (Recomp.TakePendingResume(0x020A8A70)) goto Mod_020A8A70;
            }
            // Only the entry block's fetch cost is charged here; each later block charges its own
            // fetches when its label is reached.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8A20, 2, true) + CPUTiming.FetchCycles(0x020A8A40, 5, true);

            Recomp.NoteBlock(ctx, 0x020A8A3C);
            // Pending scheduler events are serviced at block entry once the cycle count reaches
            // the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A8A3C);
            // 020a8a3c: push {r4,r5,r6,lr}
            uint r13_2 = ctx.R13;
            // The four saved words occupy 16 bytes below the stack pointer, lowest address first,
            // matching the order the epilogue reads them back.
            uint r13_1 = r13_2 - 16;
            Memory.Write32(r13_1, ctx.R4);
            Memory.Write32(r13_1 + 4, ctx.R5);
            Memory.Write32(r13_1 + 8, ctx.R6);
            Memory.Write32(r13_1 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 4, true);
            ctx.R13 = r13_2 - 16;
            // 020a8a3e: mov r5,r0
            ctx.R5 = ctx.R0;
            // 020a8a40: mov r6,r1
            ctx.R6 = ctx.R1;
            // 020a8a42: ldr r0,[r5,#4]
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            // 020a8a44: ldr r1,[r5,#8]
            ctx.R1 = Loads.Word(ctx.R5 + 8);
            // Count is in R0 and capacity in R1. The compare computes capacity minus count, and
            // carry set means no borrow, i.e. capacity >= count unsigned.
            uint rn_1 = ctx.R1;
            uint value_0 = ctx.R0;
            uint rd_1 = rn_1 - value_0;
            ctx.Z = (rd_1 == 0);
            ctx.C = (rn_1 >= value_0);
            ctx.V = ((long)(int)rn_1 - (long)(int)value_0 != (long)(int)rd_1);
            //  020a8a46: cmp r1,r0
            //  020a8a48: bhi 0x020a8a5e
            if (ctx.C && !ctx.Z)
            {
                // Unsigned higher (carry set and not zero) means capacity exceeds count, so there
                // is room and growth is skipped. For example, count 2 and capacity 4 go straight
                // to the append.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8A5E, true);
                goto Mod_020A8A5E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8A40, 2, true);
            // 020a8a4a: lsl r4,r0,#0x1
            uint rd = (ctx.R0 << 1);
            // The new capacity is twice the count. A zero result falls back to 4; this happens for
            // count 0, and for 0x80000000, where the shift drops the top bit.
            ctx.Z = (rd == 0);
            ctx.R4 = rd;
            // 020a8a4c: bne 0x020a8a50
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8A50, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8A40, 1, true);
                // 020a8a4e: mov r4,#0x4
                ctx.R4 = 4;
            }
        Mod_020A8A50:
            // 020a8a50: ldr r0,[r5,#0]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8A40, 5, true);
            // R4 holds the new capacity here. For example, count 3 and capacity 3 give R4 = 6, R1
            // = 12 and R2 = 24, the old and new byte sizes of the word array.
            ctx.R0 = Loads.Word(ctx.R5);
            // 020a8a52: lsl r1,r1,#0x2
            ctx.R1 = (ctx.R1 << 2);
            // 020a8a54: lsl r2,r4,#0x2
            uint rd_2 = (ctx.R4 << 2);
            ctx.N = ((int)rd_2 < 0);
            ctx.Z = (rd_2 == 0);
            // Carry takes the last bit shifted out, which is bit 30 of R4.
            ctx.C = ((ctx.R4 & (1u << (32 - 2))) != 0);
            ctx.R2 = rd_2;
            // 020a8a56: bl 0x020a8bc8
            // -----------------------------------------------------------------
            //  BL
            // -----------------------------------------------------------------
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8BC8, true);
            // Bit 0 set marks a Thumb return just past the BL at 0x020A8A5A. The active-call entry
            // records that site so unwinding can come back to it.
            ctx.R14 = 0x020A8A5B;
            Recomp.PushActiveCall(0x020A8A5A);
            Funcs.FUN_020A8BC8(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this call site cannot take over the resume, the
            // function exits at once without running its epilogue.
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020A8A5A)) return; }
        Mod_020A8A5A:
            // -----------------------------------------------------------------
            //  020a8a5a: str r0,[r5,#0]
            // -----------------------------------------------------------------
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8A40, 2, true);
            // The callee's R0 becomes the buffer pointer and R4 the capacity, so a later append
            // with count below capacity skips the growth block.
            Memory.Write32(ctx.R5, ctx.R0);
            // 020a8a5c: str r4,[r5,#0x8]
            Memory.Write32(ctx.R5 + 8, ctx.R4);
        Mod_020A8A5E:
            // 020a8a5e: ldr r2,[r5,#0x4]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8A40, 1, true) + CPUTiming.FetchCycles(0x020A8A60, 6, true);
            // Both paths reach this point. The old count is the index of the new slot, and it is
            // stored back incremented before the slot is written.
            ctx.R2 = Loads.Word(ctx.R5 + 4);
            // 020a8a60: ldr r1,[r5,#0]
            ctx.R1 = Loads.Word(ctx.R5);
            // 020a8a62: add r0,r2,#0x1
            ctx.R0 = (ctx.R2 + 1u);
            // 020a8a64: str r0,[r5,#0x4]
            Memory.Write32(ctx.R5 + 4, ctx.R0);
            // 020a8a66: lsl r0,r2,#0x2
            ctx.R0 = (ctx.R2 << 2);
            uint rn_2 = ctx.R1;
            uint value_1 = ctx.R0;
            // The slot address is buffer plus count times 4. For example, buffer 0x02100000 and
            // count 5 give 0x02100014.
            uint rd_3 = rn_2 + value_1;
            ctx.N = ((int)rd_3 < 0);
            ctx.Z = (rd_3 == 0);
            ctx.C = ((uint)value_1 > (uint)rd_3);
            ctx.V = ((long)(int)rn_2 + (long)(int)value_1 != (long)(int)rd_3);
            ctx.R0 = rd_3;
            //  020a8a68: add r0,r1,r0
            //  020a8a6a: beq 0x020a8a70
            if (ctx.Z)
            {
                // A zero slot address skips copying the word at R6, but the count has already been
                // incremented.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8A70, true);
                goto Mod_020A8A70;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8A60, 2, true);
            // 020a8a6c: ldr r1,[r6,#0]
            ctx.R1 = Loads.Word(ctx.R6);
            // 020a8a6e: str r1,[r0,#0]
            Memory.Write32(ctx.R0, ctx.R1);
        Mod_020A8A70:
            // -----------------------------------------------------------------
            //  020a8a70: pop {r4,r5,r6,pc}
            // -----------------------------------------------------------------
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8A60, 1, true) + 1;
            // The epilogue reads R4–R6 and the return address from the 16 bytes pushed at entry,
            // then moves the stack pointer back above them.
            uint r13_3 = ctx.R13;
            uint r13_4 = r13_3;
            ctx.R4 = Memory.Read32(r13_4);
            ctx.R5 = Memory.Read32(r13_4 + 4);
            ctx.R6 = Memory.Read32(r13_4 + 8);
            uint pc = Memory.Read32(r13_4 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 4, false);
            ctx.R13 = r13_3 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
            // A popped address that differs from the entry link register is routed three ways.
            // Addresses of local labels continue inside this function, and other addresses within
            // 0x020A8A3E–0x020A8A71 raise a jump error. Anything else takes an indirect jump
            // followed by a tail jump toward the original return address.
            if ((pc & ~1u) != returnAddress)
            {
                switch (pc & ~1u)
                {
                    case 0x020A8A50: goto Mod_020A8A50;
                    case 0x020A8A5E: goto Mod_020A8A5E;
                    case 0x020A8A70: goto Mod_020A8A70;
                    default:
                        // The unsigned subtraction folds both bounds into one compare, because
                        // addresses below 0x020A8A3E wrap to large values and fail it.
                        if ((uint)(pc & ~1u) - 0x020A8A3E < (uint)52)
                            throw Recomp.JumpError("FUN_020A8A3C", 0x020A8A70, pc);
                        break;
                }
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, pc);
                Recomp.TailJump(ctx, lr, returnAddress);
            }
            // Bit 5 of CPSR (Thumb state) is set from bit 0 of the popped
            // return address.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | (((pc & 1u) != 0) ? 32u : 0u), 0xFF);
        }

        /// <summary>
        /// Function <c>FUN_020a8a74</c>.<br/>
        /// </summary>
        /// <param name="ctx">The recompiler context.</param>
        public static void FUN_020A8A74(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A8A74);
            uint returnAddress = ctx.R14 & ~1u;
            // The resume points are the three addresses just after the BL instructions.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A8A7E)) goto Mod_020A8A7E;
                if (Recomp.TakePendingResume(0x020A8A86)) goto Mod_020A8A86;
                if (Recomp.TakePendingResume(0x020A8A8C)) goto Mod_020A8A8C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8A60, 5, true);

            Recomp.NoteBlock(ctx, 0x020A8A74);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A8A74);
            // 020a8a74: push {r4,r14}
            uint r13_2 = ctx.R13;
            // Two words, R4 then R14, are saved in the 8 bytes below the stack pointer.
            uint r13_1 = r13_2 - 8;
            Memory.Write32(r13_1, ctx.R4);
            Memory.Write32(r13_1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 2, true);
            ctx.R13 = r13_2 - 8;
            // 020a8a76: mov r4,r0
            ctx.R4 = ctx.R0;
            // 020a8a78: add r0,r0,#0x14
            uint rn_1 = ctx.R0;
            // R4 keeps the record pointer across the calls. The first call gets the address 0x14
            // bytes into the record, so 0x02200000 becomes 0x02200014.
            uint value_0 = 0x14;
            uint rd_1 = rn_1 + value_0;
            ctx.N = ((int)rd_1 < 0);
            ctx.Z = (rd_1 == 0);
            // No branch in this function reads these flags.
            ctx.C = ((uint)value_0 > (uint)rd_1);
            ctx.V = ((long)(int)rn_1 + (long)(int)value_0 != (long)(int)rd_1);
            ctx.R0 = rd_1;
            // 020a8a7a: bl 0x020a414c
            // -----------------------------------------------------------------
            //  BL
            // -----------------------------------------------------------------
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A8A7F;
            Recomp.PushActiveCall(0x020A8A7E);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020A8A7E)) return; }
        Mod_020A8A7E:
            // 020a8a7e: mov r0,r4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8A60, 1, true) + CPUTiming.FetchCycles(0x020A8A80, 3, true);
            // R0 is reloaded from R4, so the previous call's R0 result is not used.
            ctx.R0 = ctx.R4;
            // 020a8a80: add r0,#0xc
            uint rn_2 = ctx.R0;
            uint value_1 = 0xC;
            uint rd_3 = rn_2 + value_1;
            ctx.N = ((int)rd_3 < 0);
            ctx.Z = (rd_3 == 0);
            ctx.C = ((uint)value_1 > (uint)rd_3);
            ctx.V = ((long)(int)rn_2 + (long)(int)value_1 != (long)(int)rd_3);
            ctx.R0 = rd_3;
            // 020a8a82: bl 0x020a414c
            // -----------------------------------------------------------------
            //  BL
            // -----------------------------------------------------------------
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A8A87;
            Recomp.PushActiveCall(0x020A8A86);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020A8A86)) return; }
        Mod_020A8A86:
            // 020a8a86: add r0,r4,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8A80, 3, true);
            uint rn_3 = ctx.R4;
            // Adding zero copies the record pointer and sets N and Z from it. C and V always come
            // out clear, because adding zero can neither carry nor overflow.
            uint value_2 = 0;
            uint rd_4 = rn_3 + value_2;
            ctx.N = ((int)rd_4 < 0);
            ctx.Z = (rd_4 == 0);
            ctx.C = ((uint)value_2 > (uint)rd_4);
            ctx.V = ((long)(int)rn_3 + (long)(int)value_2 != (long)(int)rd_4);
            ctx.R0 = rd_4;
            // 020a8a88: bl 0x020a8e5c
            // -----------------------------------------------------------------
            //  BL
            // -----------------------------------------------------------------
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8E5C, true);
            ctx.R14 = 0x020A8A8D;
            Recomp.PushActiveCall(0x020A8A8C);
            Funcs.FUN_020A8E5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020A8A8C)) return; }
        Mod_020A8A8C:
            // 020a8a8c: add r0,r4,#0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8A80, 2, true) + 1;
            // The same copy before returning leaves the record pointer as the function's result in
            // R0.
            uint rn_4 = ctx.R4;
            uint value_3 = 0;
            uint rd_5 = rn_4 + value_3;
            ctx.N = ((int)rd_5 < 0);
            ctx.Z = (rd_5 == 0);
            ctx.C = ((uint)value_3 > (uint)rd_5);
            ctx.V = ((long)(int)rn_4 + (long)(int)value_3 != (long)(int)rd_5);
            ctx.R0 = rd_5;
            // 020a8a8e: pop {r4,pc}
            uint r13_3 = ctx.R13;
            uint r13_4 = r13_3;
            ctx.R4 = Memory.Read32(r13_4);
            // The popped return address comes from the second of the two words saved at entry.
            uint pc = Memory.Read32(r13_4 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 2, false);
            ctx.R13 = r13_3 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);
            if ((pc & ~1u) != returnAddress)
            {
                // This function has no internal branch targets, so any popped address from
                // 0x020A8A76 to 0x020A8A8F is treated as an error rather than a local jump.
                if ((uint)(pc & ~1u) - 0x020A8A76 < (uint)26)
                    throw Recomp.JumpError("FUN_020A8A74", 0x020A8A8E, pc);
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, pc);
                Recomp.TailJump(ctx, lr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | (((pc & 1u) != 0) ? 32u : 0u), 0xFF);
        }
    }
}
