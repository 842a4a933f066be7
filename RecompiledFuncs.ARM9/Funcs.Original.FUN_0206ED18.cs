/*
 * Runs a Thumb routine against an emulated ARM9 register context. It takes a structure pointer in
 * R0 and reads flag bits from the halfwords at offsets 0xC0 and 0xA0, and from them chooses values
 * it stores at fixed addresses. It then calls three helpers that share a 56-byte stack scratch
 * area. When bit 3 of the 0xC0 halfword is set, everything between prologue and epilogue is
 * skipped. Otherwise FUN_0206CDBC gets constant arguments, FUN_01FF877C gets structure + 0x30 and
 * the scratch area, a scratch word is raised by 0xE000, and FUN_0206E464 runs over six 0xB8-byte
 * records. Each call is bracketed by active-call tracking, so an unwind can either abandon this
 * frame or re-enter it at a return label through the pending-resume dispatch at the top.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Reads the structure pointer from ctx.R0 and returns through the address in ctx.R14.
            /// On exit R3 to R7 are restored from the emulated stack, and other registers keep
            /// whatever the body or its callees left in them.
            /// </summary>
            public static void FUN_0206ED18(LibRecomp.RecompContext ctx)
            {
                // Records entry at the routine's start address before any resume handling.
                Recomp.NoteEntry(0x0206ED18);
                // Bit 0 of the link register marks a Thumb return, so it is cleared before the
                // epilogue compares the popped return address with this value; for example R14 =
                // 0x02001235 gives 0x02001234.
                uint return_addr = ctx.R14 & ~1u;
                // When a resume is pending, execution re-enters at the matching label and skips
                // the prologue, so the registers and emulated stack are taken as they stand. If
                // none of the listed addresses matches, the function starts from the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0206ED40))
                        goto L0206ED40;
                    if (Recomp.TakePendingResume(0x0206ED42))
                        goto L0206ED42;
                    if (Recomp.TakePendingResume(0x0206ED58))
                        goto L0206ED58;
                    if (Recomp.TakePendingResume(0x0206ED5A))
                        goto L0206ED5A;
                    if (Recomp.TakePendingResume(0x0206ED6E))
                        goto L0206ED6E;
                    if (Recomp.TakePendingResume(0x0206ED88))
                        goto L0206ED88;
                    if (Recomp.TakePendingResume(0x0206ED94))
                        goto L0206ED94;
                    if (Recomp.TakePendingResume(0x0206EDA6))
                        goto L0206EDA6;
                    if (Recomp.TakePendingResume(0x0206EDB0))
                        goto L0206EDB0;
                }
                // Block: 0206ed18 - 0206edc4 (Subroutine)
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ED00, 4, true) + CPUTiming.FetchCycles(0x0206ED20, 4, true);
                // Records the block entry, and services scheduler events once the cycle count
                // reaches the next event time, before any register or memory is touched.
                Recomp.NoteBlock(ctx, 0x0206ED18);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0206ED18);

                // push {r3, r4, r5, r6, r7, lr}
                {
                    // Emulated push: the six registers go into the 24 bytes below the old stack
                    // pointer in ascending register order, with R14 highest at addr+20. The
                    // epilogue reads them back in this same layout.
                    uint var_addr = ctx.R13;
                    uint addr = var_addr - 0x18u;
                    Memory.Write32(addr, ctx.R3);
                    Memory.Write32(addr + 4u, ctx.R4);
                    Memory.Write32(addr + 8u, ctx.R5);
                    Memory.Write32(addr + 12u, ctx.R6);
                    Memory.Write32(addr + 16u, ctx.R7);
                    Memory.Write32(addr + 20u, ctx.R14);
                    // The saving for a six-word sequential transfer is taken off the cycle count
                    // after the stores.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                    // Together with the 0x38 bytes reserved next, the frame is 0x50 bytes: scratch
                    // space at sp to sp+0x37 and the saved registers above it.
                    ctx.R13 = var_addr - 0x18u;
                }
                // sub sp, #0x38
                ctx.R13 = ctx.R13 - 0x38u;
                // mov r5, r0
                ctx.R5 = ctx.R0;
                // add r0, #0xc0
                {
                    uint tmp1 = ctx.R0;
                    uint tmp2 = 0xc0u;
                    uint tmp3 = tmp1 + tmp2;
                    // Only V is updated for this add, because the shift that follows recomputes N,
                    // Z and C before any branch reads them.
                    ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0;
                    ctx.R0 = tmp3;
                }
                // ldrh r0, [r0]
                ctx.R0 = Loads.Halfword(ctx.R0);
                // lsl r0, r0, #0x1c
                ctx.R0 = ctx.R0 << 28;
                // lsr r0, r0, #0x1f
                {
                    // lsl 28 then lsr 31 isolates bit 3 of the halfword at offset 0xC0: 0x0008
                    // shifts to 0x80000000 and then to 1, and with bit 3 clear the result is 0.
                    uint tmp4 = ctx.R0 >> 31;
                    ctx.N = (int)tmp4 < 0;
                    ctx.Z = tmp4 == 0u;
                    // For a right shift by 31 the carry is the last bit shifted out, which is bit
                    // 30 of the shifted value.
                    ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                    ctx.R0 = tmp4;
                }
                // bne 0x0206edb0
                if (!ctx.Z)
                {
                    // Bit 3 set: control goes straight to the epilogue, so none of the stores or
                    // calls below happen.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206EDB0, true);
                    goto L0206EDB0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ED20, 10, true);
                // ldr r2, =0x7fff7fff
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206EDB4);
                // The same 0x7FFF7FFF word is stored at 0x040004C0 and at the next word. Its upper
                // half, 0x7FFF, is reused below as the default for the third store.
                ctx.R2 = 0x7FFF7FFF;
                // ldr r0, =0x040004c0
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206EDB8);
                ctx.R0 = 0x040004C0;
                // add r1, r5, #0
                ctx.R1 = ctx.R5;
                // str r2, [r0]
                Memory.Write32(ctx.R0, ctx.R2);
                // str r2, [r0, #4]
                Memory.Write32(ctx.R0 + 4u, ctx.R2);
                // add r1, #0xc0
                ctx.R1 = ctx.R1 + 0xc0u;
                // ldrh r1, [r1]
                ctx.R1 = Loads.Halfword(ctx.R1);
                // lsl r1, r1, #0x1b
                ctx.R1 = ctx.R1 << 27;
                // lsr r1, r1, #0x1f
                {
                    // The same extraction for bit 4 of the 0xC0 halfword (shift left 27, then
                    // right 31). Only Z is updated because only the beq reads it.
                    uint tmp5 = ctx.R1 >> 31;
                    ctx.Z = tmp5 == 0u;
                    ctx.R1 = tmp5;
                }
                // beq 0x0206ed40
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ED40, true);
                    goto L0206ED40;
                }
                // Bit 4 set: the value stored at 0x04000480 is 0x421F instead of 0x7FFF.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ED20, 2, true);
                // ldr r1, =0x421f
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206EDBC);
                ctx.R1 = 0x0000421F;
                // b 0x0206ed42
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ED42, true);
                goto L0206ED42;
            // Bit 4 clear: R1 = 0x7FFF7FFF >> 16 = 0x7FFF.
            L0206ED40:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ED40, 1, true);
                // lsr r1, r2, #0x10
                ctx.R1 = ctx.R2 >> 16;
            // Both paths meet here with R0 still 0x040004C0, so subtracting 0x40 sends the third
            // store to 0x04000480.
            L0206ED42:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ED40, 8, true);
                // sub r0, #0x40
                ctx.R0 = ctx.R0 - 0x40u;
                // str r1, [r0]
                Memory.Write32(ctx.R0, ctx.R1);
                // add r0, r5, #0
                ctx.R0 = ctx.R5;
                // add r0, #0xa0
                {
                    // Bit 0 of the halfword at offset 0xA0 of the structure selects the sixth
                    // argument of the next call.
                    uint tmp6 = ctx.R0;
                    uint tmp7 = 0xa0u;
                    uint tmp8 = tmp6 + tmp7;
                    ctx.V = (int)((tmp6 ^ tmp8) & (tmp7 ^ tmp8)) < 0;
                    ctx.R0 = tmp8;
                }
                // ldrh r0, [r0]
                ctx.R0 = Loads.Halfword(ctx.R0);
                // lsl r0, r0, #0x1f
                ctx.R0 = ctx.R0 << 31;
                // lsr r0, r0, #0x1f
                {
                    // lsl 31 then lsr 31 keeps only bit 0; the carry is again bit 30 of the
                    // shifted value.
                    uint tmp9 = ctx.R0 >> 31;
                    ctx.Z = tmp9 == 0u;
                    ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                    ctx.R0 = tmp9;
                }
                // beq 0x0206ed58
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ED58, true);
                    goto L0206ED58;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ED40, 3, true);
                // mov r1, #2
                ctx.R1 = 2u;
                // lsl r1, r1, #0xe
                {
                    // Bit set: R1 = 2 << 14 = 0x8000. The carry out is bit 18 of the value before
                    // shifting, which is 0 here.
                    uint tmp10 = ctx.R1 << 14;
                    ctx.C = (ctx.R1 & 0x40000u) != 0u;
                    ctx.R1 = tmp10;
                }
                // b 0x0206ed5a
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ED5A, true);
                goto L0206ED5A;
            // Bit clear: the stacked argument is 0.
            L0206ED58:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ED40, 1, true);
                // mov r1, #0
                ctx.R1 = 0u;
            // Outgoing arguments for FUN_0206CDBC are R0 = 0, R1 = 0, R2 = 3 and R3 = 0x3C. The
            // stack arguments are 0x1F at [sp] and the 0x8000-or-0 value at [sp+4].
            L0206ED5A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ED40, 3, true) + CPUTiming.FetchCycles(0x0206ED60, 7, true);
                // mov r0, #0x1f
                ctx.R0 = 0x1fu;
                // str r0, [sp]
                Memory.Write32(ctx.R13, ctx.R0);
                // str r1, [sp, #4]
                Memory.Write32(ctx.R13 + 4u, ctx.R1);
                // mov r0, #0
                ctx.R0 = 0u;
                // mov r1, #0
                ctx.R1 = 0u;
                // mov r2, #3
                ctx.R2 = 3u;
                // mov r3, #0x3c
                ctx.R3 = 0x3cu;
                // mov r4, #0
                {
                    // R4 is cleared here and is not set again before the loop, which uses it as
                    // its counter starting at 0. The loop therefore relies on R4 keeping this
                    // value across both calls.
                    uint tmp11 = 0u;
                    ctx.N = (int)tmp11 < 0;
                    ctx.Z = tmp11 == 0u;
                    ctx.R4 = tmp11;
                }
                // bl 0x0206cdbc
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206CDBC, true);
                // The return address carries bit 0 set to mark Thumb state, while the active-call
                // record and the resume label use the even address 0x0206ED6E.
                ctx.R14 = 0x0206ED6F;
                PushActiveCall(0x0206ED6E);
                Funcs.FUN_0206CDBC(ctx);
                PopActiveCall();
                // When an unwind is in progress and TryResumeAt does not accept this return point,
                // the function returns at once without the epilogue, leaving the emulated stack as
                // it is. In every other case it continues at the label below.
                if (IsUnwinding && !TryResumeAt(0x0206ED6E))
                    return;
            // Arguments for FUN_01FF877C are R0 = structure + 0x30, R1 = R7 = sp + 8 (a 48-byte
            // scratch area up to sp+0x37), R2 = the word at structure + 0xA4 and R3 = 0xFFFFF000.
            // The stack argument is 1 << 12 = 0x1000 at [sp].
            L0206ED6E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ED60, 9, true) + CPUTiming.FetchCycles(0x0206ED80, 4, true);
                // mov r0, #1
                ctx.R0 = 1u;
                // lsl r0, r0, #0xc
                ctx.R0 = ctx.R0 << 12;
                // add r2, r5, #0
                ctx.R2 = ctx.R5;
                // str r0, [sp]
                Memory.Write32(ctx.R13, ctx.R0);
                // add r2, #0xa4
                ctx.R2 = ctx.R2 + 0xa4u;
                // add r0, r5, #0
                ctx.R0 = ctx.R5;
                // add r7, sp, #8
                ctx.R7 = ctx.R13 + 8u;
                // ldr r2, [r2]
                ctx.R2 = Loads.Word(ctx.R2);
                // ldr r3, =0xfffff000
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206EDC0);
                ctx.R3 = 0xfffff000u;
                // add r0, #0x30
                ctx.R0 = ctx.R0 + 0x30u;
                // add r1, r7, #0
                {
                    // A Thumb add with an immediate sets all four flags; adding 0 leaves R1 = R7
                    // with C and V cleared.
                    uint tmp99 = ctx.R7;
                    uint tmp100 = 0u;
                    uint tmp101 = tmp99 + tmp100;
                    ctx.N = (int)tmp101 < 0;
                    ctx.Z = tmp101 == 0u;
                    ctx.C = tmp101 < tmp99;
                    ctx.V = (int)((tmp99 ^ tmp101) & (tmp100 ^ tmp101)) < 0;
                    ctx.R1 = tmp101;
                }
                // This call is charged a fixed 2 cycles instead of a JumpCycles lookup.
                Scheduler.Cycles += 2;
                // bl 0x01ff877c
                ctx.R14 = 0x0206ED89;
                PushActiveCall(0x0206ED88);
                Funcs.FUN_01FF877C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0206ED88))
                    return;
            // The word at sp+0x30, 0x28 bytes into the scratch area passed to FUN_01FF877C, is
            // increased by 0xE << 12 = 0xE000; for example 0x00001000 becomes 0x0000F000. The
            // addition wraps modulo 2^32.
            L0206ED88:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ED80, 6, true);
                // mov r0, #0xe
                ctx.R0 = 0xeu;
                // ldr r1, [sp, #0x30]
                ctx.R1 = Loads.Word(ctx.R13 + 48u);
                // lsl r0, r0, #0xc
                ctx.R0 = ctx.R0 << 12;
                // add r0, r1, r0
                ctx.R0 = ctx.R1 + ctx.R0;
                // str r0, [sp, #0x30]
                Memory.Write32(ctx.R13 + 48u, ctx.R0);
                // mov r6, #0xb8
                ctx.R6 = 0x000000b8;
            // Loop head, run six times for R4 = 0 to 5. Each pass hands one record of the array at
            // the word stored in structure + 0xAC to FUN_0206E464, with the scratch area in R1.
            // Events are serviced on every pass.
            L0206ED94:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ED80, 6, true) + CPUTiming.FetchCycles(0x0206EDA0, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206ED94);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206ED94);

                // add r0, r5, #0
                ctx.R0 = ctx.R5;
                // add r0, #0xac
                ctx.R0 = ctx.R0 + 0xacu;
                // ldr r1, [r0]
                ctx.R1 = Loads.Word(ctx.R0);
                // add r0, r4, #0
                ctx.R0 = ctx.R4;
                // mul r0, r6
                {
                    // Record address = base + R4 * 0xB8 (the stride held in R6); for R4 = 2 that
                    // is base + 0x170. The product is taken modulo 2^32.
                    uint tmp34 = ctx.R6 * ctx.R0;
                    ctx.R0 = tmp34;
                }
                // add r0, r1, r0
                ctx.R0 = ctx.R1 + ctx.R0;
                // add r1, r7, #0
                {
                    // R1 is set to the scratch area again on each pass, which relies on R7 still
                    // holding sp + 8 after the calls.
                    uint tmp35 = ctx.R7;
                    uint tmp36 = 0u;
                    uint tmp37 = tmp35 + tmp36;
                    ctx.N = (int)tmp37 < 0;
                    ctx.Z = tmp37 == 0u;
                    ctx.C = tmp37 < tmp35;
                    ctx.V = (int)((tmp35 ^ tmp37) & (tmp36 ^ tmp37)) < 0;
                    ctx.R1 = tmp37;
                }
                // bl 0x0206e464
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206E464, true);
                ctx.R14 = 0x0206EDA7;
                PushActiveCall(0x0206EDA6);
                Funcs.FUN_0206E464(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0206EDA6))
                    return;
            // The counter is incremented and truncated to 16 bits by the shift pair, so 0xFFFF + 1
            // would become 0. It is then compared with 6 as unsigned: C clear means R4 < 6 and the
            // loop repeats.
            L0206EDA6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EDA0, 5, true);
                // add r0, r4, #1
                ctx.R0 = ctx.R4 + 1u;
                // lsl r0, r0, #0x10
                ctx.R0 = ctx.R0 << 16;
                // lsr r4, r0, #0x10
                ctx.R4 = ctx.R0 >> 16;
                // cmp r4, #6
                {
                    uint tmp38 = ctx.R4;
                    uint tmp39 = 6u;
                    uint tmp40 = tmp38 - tmp39;
                    ctx.N = (int)tmp40 < 0;
                    ctx.Z = tmp40 == 0u;
                    ctx.C = tmp38 >= tmp39;
                    ctx.V = (int)((tmp38 ^ tmp39) & (tmp38 ^ tmp40)) < 0;
                }
                // blo 0x0206ed94
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206ED94, true);
                    goto L0206ED94;
                }
            // Epilogue, which is also the direct target when bit 3 was set: it releases the 0x38
            // scratch bytes and then restores the six saved words.
            L0206EDB0:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206EDA0, 2, true);
                // add sp, #0x38
                ctx.R13 = ctx.R13 + 0x38u;
                // pop {r3, r4, r5, r6, r7, pc}
                uint tmp102 = ctx.R13;
                uint tmp103 = tmp102;
                ctx.R3 = Memory.Read32(tmp103);
                ctx.R4 = Memory.Read32(tmp103 + 4u);
                ctx.R5 = Memory.Read32(tmp103 + 8u);
                ctx.R6 = Memory.Read32(tmp103 + 12u);
                ctx.R7 = Memory.Read32(tmp103 + 16u);
                // The saved R14 is not loaded into a register; it becomes the jump target handled
                // below.
                uint tmp104 = Memory.Read32(tmp103 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp103, 6, false);
                ctx.R13 = tmp102 + 24u;
                // Bit 0 of the popped value selects Thumb or ARM timing for the jump cost.
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp104, (tmp104 & 1u) != 0u);
                // The usual case: the popped address matches return_addr, so only the Thumb bit of
                // CPSR is updated and the method returns to its C# caller.
                if ((tmp104 & ~1u) == return_addr)
                    goto POP_PC_0206EDB2;
                // A popped address equal to one of this routine's labels continues inside it.
                switch (tmp104 & ~1u)
                {
                    case 0x0206ED40:
                        goto L0206ED40;
                    case 0x0206ED42:
                        goto L0206ED42;
                    case 0x0206ED58:
                        goto L0206ED58;
                    case 0x0206ED5A:
                        goto L0206ED5A;
                    case 0x0206ED94:
                        goto L0206ED94;
                    case 0x0206EDB0:
                        goto L0206EDB0;
                }
                // Any other address inside the routine's range, 0x0206ED1A to 0x0206EDC3, has no
                // label to land on and raises JumpError.
                if ((tmp104 & ~1u) >= 0x0206ED1A && (tmp104 & ~1u) <= 0x0206EDC3)
                    throw JumpError("FUN_0206ED18", 0x0206EDB2, tmp104);
                // Targets outside the routine go through IndirectJump. TailJump then gets the R14
                // read before that call together with return_addr.
                uint tmp105 = ctx.R14;
                IndirectJump(ctx, tmp104);
                TailJump(ctx, tmp105, return_addr);
            // CPSR bit 5, the Thumb state bit, is replaced by bit 0 of the popped address, and all
            // other CPSR bits keep their value.
            POP_PC_0206EDB2:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp104 & 0x1u) << 5), 0xFF);
            }
        }
    }
}
