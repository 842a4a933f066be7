/*
 * Three ARM routines run against a shared guest CPU context. Each saves registers and its return
 * address on the guest stack, calls FUN_038050B8 and fills halfword fields at the address that
 * call leaves in R0. It then passes that address on to FUN_0380506C, restores the registers and
 * returns through the saved R14. FUN_027E4AB4 reads a halfword through a chain of pointers,
 * branches on it, and may call FUN_027E4B78 to do the same fill with its own arguments. Every
 * block adds its cost to Scheduler.Cycles, and each call's return address is also a label that a
 * pending resume at entry can jump to.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes arguments in R0, R1 and R2 and writes five halfwords at the address
            /// FUN_038050B8 leaves in R0: 0xA when R2 is zero (else 0x26), then 1, R0, R1 and 4 at
            /// offsets 0, 2, 4, 6 and 8. It then hands that address to FUN_0380506C; R4-R6 and R14
            /// come back from the stack unchanged.
            /// </summary>
            public static void FUN_027E4A6C(RecompContext ctx) {
                Recomp.NoteEntry(0x027E4A6C);
                // Bit 0 is cleared so the exit test matches whether the caller's address carried
                // the Thumb bit or not; that bit is put back into CPSR bit 5 from the popped R14
                // on return.
                uint returnAddress = ctx.R14 & ~1u;
                // On a pending resume, control skips the prologue and jumps to the block just
                // after the matching call; if neither address matches, execution starts normally.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x027E4A80)) goto Block_0x027E4A80;
                    if (Recomp.TakePendingResume(0x027E4AAC)) goto Block_0x027E4AAC;
                }
                // Block costs are added before the event check, so HandleEvents runs once the
                // total reaches Scheduler.NextEvent.
                Scheduler.Cycles += 34;
                Recomp.NoteBlock(ctx, 0x027E4A6C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E4A6C);
                {
                    uint sp_3 = ctx.R13;
                    // Stores R4, R5, R6 and R14 in ascending order below SP, the same layout the
                    // epilogue reads back; SequentialSaving for the four consecutive words is then
                    // subtracted from the cycle count.
                    uint addr_0 = sp_3 - 16;
                    Memory.Write32(addr_0, ctx.R4);
                    Memory.Write32(addr_0 + 4, ctx.R5);
                    Memory.Write32(addr_0 + 8, ctx.R6);
                    Memory.Write32(addr_0 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 4);
                    ctx.R13 = sp_3 - 16;
                    // The arguments are moved into saved registers because the call below returns
                    // its result in R0: R6 keeps the first, R5 the second and R4 the third.
                    ctx.R4 = ctx.R2;
                    ctx.R6 = ctx.R0;
                    ctx.R5 = ctx.R1;
                    Scheduler.Cycles += 4;
                    // R14 gets the return point, which is also the label after the call and the
                    // address pushed for resume tracking.
                    ctx.R14 = (uint)0x027E4A80;
                    Recomp.PushActiveCall(0x027E4A80);
                    Funcs.FUN_038050B8(ctx);
                    Recomp.PopActiveCall();
                    // When Recomp is unwinding and TryResumeAt fails for this return address, the
                    // method returns at once, leaving its stack frame and registers as they are.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E4A80)) return;
                }
                Block_0x027E4A80:;
                Scheduler.Cycles += 114;
                ctx.R1 = 0x26;
                // Only Z decides the choice below; with zero as the operand, C is always set and V
                // always clear. Example: R2 was 0 at entry, so Z is set and the first field
                // becomes 0xA instead of 0x26.
                uint cmp_0 = ctx.R4;
                uint tmp_0 = cmp_0 - 0;
                ctx.N = (int)tmp_0 < 0;
                ctx.Z = tmp_0 == 0;
                ctx.C = cmp_0 >= 0;
                ctx.V = ((cmp_0 ^ 0) & (cmp_0 ^ tmp_0)) >> 31 != 0;
                if (ctx.Z) ctx.R1 = 0xA;
                // R0 is the value FUN_038050B8 returned and is the base for all five stores. Each
                // store keeps only the low 16 bits of its register, so an argument of 0x12345 is
                // written as 0x2345.
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R1 = 1;
                Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
                ctx.R1 = 4;
                Memory.Write16(ctx.R0 + 8, (ushort)ctx.R1);
                Memory.Write16(ctx.R0 + 4, (ushort)ctx.R6);
                Memory.Write16(ctx.R0 + 6, (ushort)ctx.R5);
                Scheduler.Cycles += 4;
                ctx.R14 = (uint)0x027E4AAC;
                Recomp.PushActiveCall(0x027E4AAC);
                // R0 is unchanged since the stores, so FUN_0380506C is entered with the filled
                // base address.
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E4AAC)) return;
                Block_0x027E4AAC:;
                Scheduler.Cycles += 10;
                {
                    uint sp_4 = ctx.R13;
                    // Reloads the four words from the current SP. That SP must equal the one left
                    // by the prologue for R4-R6 and R14 to come back intact.
                    uint addr_1 = sp_4;
                    ctx.R4 = Memory.Read32(addr_1);
                    ctx.R5 = Memory.Read32(addr_1 + 4);
                    ctx.R6 = Memory.Read32(addr_1 + 8);
                    ctx.R14 = Memory.Read32(addr_1 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 4);
                    ctx.R13 = sp_4 + 16;
                }
                uint target_0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 1) != 0);
                // A popped address equal to the entry return address ends the call, with CPSR bit
                // 5 set from bit 0 of R14.
                if ((target_0 & ~1u) == returnAddress) {
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }
                // A popped address inside this routine's own range raises a JumpError naming
                // 0x027E4AB0. Any other address goes through IndirectJump, then TailJump.
                if ((target_0 & ~1u) >= 0x027E4A6E && (target_0 & ~1u) < 0x027E4AB4) {
                    throw Recomp.JumpError("FUN_027E4A6C", 0x027E4AB0, target_0);
                }
                uint savedTail_0 = ctx.R14;
                Recomp.IndirectJump(ctx, target_0);
                Recomp.TailJump(ctx, savedTail_0, returnAddress);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Sets R6 to a 512-byte stack area and R7 to the word at offset 1360 from the address
            /// stored at 0x027E4B70. The halfword at R7 selects the path: 5 leads to FUN_027E379C
            /// and possibly FUN_027E4B78, while any other value sends a record with fields 0xB and
            /// 3.
            /// </summary>
            public static void FUN_027E4AB4(RecompContext ctx) {
                Recomp.NoteEntry(0x027E4AB4);
                uint returnAddress = ctx.R14 & ~1u;
                // Resume can enter at any of these block starts, both call return points and join
                // targets such as 0x027E4B00 and 0x027E4B5C.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x027E4AD8)) goto Block_0x027E4AD8;
                    if (Recomp.TakePendingResume(0x027E4AE8)) goto Block_0x027E4AE8;
                    if (Recomp.TakePendingResume(0x027E4AF0)) goto Block_0x027E4AF0;
                    if (Recomp.TakePendingResume(0x027E4B00)) goto Block_0x027E4B00;
                    if (Recomp.TakePendingResume(0x027E4B04)) goto Block_0x027E4B04;
                    if (Recomp.TakePendingResume(0x027E4B08)) goto Block_0x027E4B08;
                    if (Recomp.TakePendingResume(0x027E4B30)) goto Block_0x027E4B30;
                    if (Recomp.TakePendingResume(0x027E4B44)) goto Block_0x027E4B44;
                    if (Recomp.TakePendingResume(0x027E4B4C)) goto Block_0x027E4B4C;
                    if (Recomp.TakePendingResume(0x027E4B50)) goto Block_0x027E4B50;
                    if (Recomp.TakePendingResume(0x027E4B5C)) goto Block_0x027E4B5C;
                    if (Recomp.TakePendingResume(0x027E4B64)) goto Block_0x027E4B64;
                }
                Scheduler.Cycles += 52;
                Recomp.NoteBlock(ctx, 0x027E4AB4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E4AB4);
                {
                    uint sp_3 = ctx.R13;
                    // Six words (R3-R7, R14) are pushed, then SP drops a further 512 bytes. The
                    // epilogue adds the 512 back before popping, so the two steps must stay
                    // paired.
                    uint addr_0 = sp_3 - 24;
                    Memory.Write32(addr_0, ctx.R3);
                    Memory.Write32(addr_0 + 4, ctx.R4);
                    Memory.Write32(addr_0 + 8, ctx.R5);
                    Memory.Write32(addr_0 + 12, ctx.R6);
                    Memory.Write32(addr_0 + 16, ctx.R7);
                    Memory.Write32(addr_0 + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 6);
                    ctx.R13 = sp_3 - 24;
                    ctx.R13 = ctx.R13 - 512;
                    ctx.R0 = Loads.Word(0x027E4B70);
                    // R6 keeps the start of the 512-byte area and is later passed as R0 to
                    // FUN_027E379C and FUN_027E349C.
                    ctx.R6 = ctx.R13;
                    ctx.R7 = Loads.Word(ctx.R0 + 1360);
                    ctx.R0 = Loads.Halfword(ctx.R7);
                    // Only equality with 5 branches to 0x027E4AE8; every other value, above or
                    // below 5, goes on to the call below.
                    uint cmp_0 = ctx.R0;
                    uint tmp_0 = cmp_0 - 5;
                    ctx.N = (int)tmp_0 < 0;
                    ctx.Z = tmp_0 == 0;
                    ctx.C = cmp_0 >= 5;
                    ctx.V = ((cmp_0 ^ 5) & (cmp_0 ^ tmp_0)) >> 31 != 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += 22;
                        goto Block_0x027E4AE8;
                    }
                    Scheduler.Cycles += 4;
                }
                Scheduler.Cycles += 4;
                ctx.R14 = (uint)0x027E4AD8;
                Recomp.PushActiveCall(0x027E4AD8);
                // For any value other than 5, the result of FUN_038050B8 gets 0xB in its first
                // halfword, then 3 in its second at 0x027E4B5C, before FUN_0380506C runs.
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E4AD8)) return;
                Block_0x027E4AD8:;
                Scheduler.Cycles += 30;
                ctx.R1 = 0xB;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R1 = 3;
                Scheduler.Cycles += 22;
                goto Block_0x027E4B5C;
                Block_0x027E4AE8:;
                Scheduler.Cycles += 8;
                // FUN_027E379C receives the 512-byte area. The R0 it returns is read at offset 4,
                // and a zero halfword there leads to 0x027E4B08.
                ctx.R0 = ctx.R6;
                Scheduler.Cycles += 22;
                ctx.R14 = (uint)0x027E4AF0;
                Recomp.PushActiveCall(0x027E4AF0);
                Funcs.FUN_027E379C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E4AF0)) return;
                Block_0x027E4AF0:;
                Scheduler.Cycles += 14;
                ctx.R1 = Loads.Halfword(ctx.R0 + 4);
                uint cmp_1 = ctx.R1;
                uint tmp_1 = cmp_1 - 0;
                ctx.N = (int)tmp_1 < 0;
                ctx.Z = tmp_1 == 0;
                ctx.C = cmp_1 >= 0;
                ctx.V = ((cmp_1 ^ 0) & (cmp_1 ^ tmp_1)) >> 31 != 0;
                if (ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto Block_0x027E4B08;
                }
                else {
                    Scheduler.Cycles += 6;
                    // For a non-zero halfword, R0 becomes the word at 0x027E4B74 while R1 still
                    // holds that halfword. FUN_027E4B78 then writes the two values as its +4 and
                    // +6 fields.
                    ctx.R0 = Loads.Word(0x027E4B74);
                }
                Block_0x027E4B00:;
                Scheduler.Cycles += 4;
                // This block is also reached from the FUN_027E349C path and runs its own event
                // check.
                Recomp.NoteBlock(ctx, 0x027E4B00);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E4B00);
                Scheduler.Cycles += 22;
                ctx.R14 = (uint)0x027E4B04;
                Recomp.PushActiveCall(0x027E4B04);
                Funcs.FUN_027E4B78(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E4B04)) return;
                Block_0x027E4B04:;
                // No record is sent after FUN_027E4B78 returns; control goes straight to the
                // epilogue.
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                goto Block_0x027E4B64;
                Block_0x027E4B08:;
                Scheduler.Cycles += 40;
                // Writes 2 into the halfword at R7, then reads the halfword at R7 + 494 (256 +
                // 238). A non-zero value there skips FUN_027E349C and goes to 0x027E4B4C.
                ctx.R5 = 2;
                Memory.Write16(ctx.R7, (ushort)ctx.R5);
                ctx.R0 = ctx.R7 + 256;
                ctx.R0 = Loads.Halfword(ctx.R0 + 238);
                uint cmp_2 = ctx.R0;
                uint tmp_2 = cmp_2 - 0;
                ctx.N = (int)tmp_2 < 0;
                ctx.Z = tmp_2 == 0;
                ctx.C = cmp_2 >= 0;
                ctx.V = ((cmp_2 ^ 0) & (cmp_2 ^ tmp_2)) >> 31 != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto Block_0x027E4B4C;
                }
                Scheduler.Cycles += 16;
                // R4 = 1 is both the second argument to FUN_027E349C and, at 0x027E4B44, the value
                // stored at R7 + 494.
                ctx.R4 = 1;
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R4;
                Scheduler.Cycles += 22;
                ctx.R14 = (uint)0x027E4B30;
                Recomp.PushActiveCall(0x027E4B30);
                Funcs.FUN_027E349C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E4B30)) return;
                Block_0x027E4B30:;
                Scheduler.Cycles += 14;
                ctx.R1 = Loads.Halfword(ctx.R0 + 4);
                uint cmp_3 = ctx.R1;
                uint tmp_3 = cmp_3 - 0;
                ctx.N = (int)tmp_3 < 0;
                ctx.Z = tmp_3 == 0;
                ctx.C = cmp_3 >= 0;
                ctx.V = ((cmp_3 ^ 0) & (cmp_3 ^ tmp_3)) >> 31 != 0;
                // A zero halfword at offset 4 falls into 0x027E4B44, which stores 1 at R7 + 494. A
                // non-zero one sets R0 = 2 + 524 = 526 and calls FUN_027E4B78 with R1 still
                // holding that halfword.
                if (ctx.Z) {
                    Scheduler.Cycles += 22;
                }
                else {
                    Scheduler.Cycles += 8;
                    ctx.R0 = ctx.R5 + 524;
                    Scheduler.Cycles += 22;
                    goto Block_0x027E4B00;
                }
                Block_0x027E4B44:;
                Scheduler.Cycles += 22;
                ctx.R0 = ctx.R7 + 256;
                Memory.Write16(ctx.R0 + 238, (ushort)ctx.R4);
                Block_0x027E4B4C:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = (uint)0x027E4B50;
                Recomp.PushActiveCall(0x027E4B50);
                // Both the newly marked case and the case where R7 + 494 was already non-zero send
                // a record with 0xB first and 0 second.
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E4B50)) return;
                Block_0x027E4B50:;
                Scheduler.Cycles += 26;
                ctx.R1 = 0xB;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R1 = 0;
                Block_0x027E4B5C:;
                Scheduler.Cycles += 22;
                // Join point: R1 is 3 on the path where the halfword was not 5, and 0 on the path
                // through 0x027E4B4C.
                Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
                Scheduler.Cycles += 4;
                ctx.R14 = (uint)0x027E4B64;
                Recomp.PushActiveCall(0x027E4B64);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E4B64)) return;
                Block_0x027E4B64:;
                // The epilogue releases the 512-byte area, pops R3-R7 and R14, and returns when
                // the popped address matches the entry one. A popped address equal to a listed
                // block jumps there, and 0x027E4B64 repeats the epilogue.
                uint sp_4, addr_1, target_0;
                do {
                    Scheduler.Cycles += 14;
                    ctx.R13 = ctx.R13 + 512;
                    sp_4 = ctx.R13;
                    addr_1 = sp_4;
                    ctx.R3 = Memory.Read32(addr_1);
                    ctx.R4 = Memory.Read32(addr_1 + 4);
                    ctx.R5 = Memory.Read32(addr_1 + 8);
                    ctx.R6 = Memory.Read32(addr_1 + 12);
                    ctx.R7 = Memory.Read32(addr_1 + 16);
                    ctx.R14 = Memory.Read32(addr_1 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 6);
                    ctx.R13 = sp_4 + 24;
                    target_0 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 1) != 0);
                    if ((target_0 & ~1u) == returnAddress) {
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1) << 5), 0xFF);
                        return;
                    }
                    switch (target_0 & ~1u) {
                        case 0x027E4AE8:
                            goto Block_0x027E4AE8;
                        case 0x027E4B00:
                            goto Block_0x027E4B00;
                        case 0x027E4B08:
                            goto Block_0x027E4B08;
                        case 0x027E4B44:
                            goto Block_0x027E4B44;
                        case 0x027E4B4C:
                            goto Block_0x027E4B4C;
                        case 0x027E4B5C:
                            goto Block_0x027E4B5C;
                    }
                } while ((target_0 & ~1u) == 0x027E4B64);
                // Other addresses inside this routine raise a JumpError naming 0x027E4B6C;
                // addresses outside it are followed by IndirectJump and TailJump.
                if ((target_0 & ~1u) >= 0x027E4AB6 && (target_0 & ~1u) < 0x027E4B70) {
                    throw Recomp.JumpError("FUN_027E4AB4", 0x027E4B6C, target_0);
                }
                uint savedTail_0 = ctx.R14;
                Recomp.IndirectJump(ctx, target_0);
                Recomp.TailJump(ctx, savedTail_0, returnAddress);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Takes R0 and R1 and fills four halfwords at the address FUN_038050B8 returns: 0xB,
            /// 1, then the low 16 bits of R0 and R1. It then passes that address to FUN_0380506C,
            /// keeping R3-R5 and R14 on the stack.
            /// </summary>
            public static void FUN_027E4B78(RecompContext ctx) {
                Recomp.NoteEntry(0x027E4B78);
                uint returnAddress = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x027E4B88)) goto Block_0x027E4B88;
                    if (Recomp.TakePendingResume(0x027E4BA4)) goto Block_0x027E4BA4;
                }
                Scheduler.Cycles += 30;
                Recomp.NoteBlock(ctx, 0x027E4B78);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E4B78);
                {
                    uint sp_3 = ctx.R13;
                    uint addr_0 = sp_3 - 16;
                    Memory.Write32(addr_0, ctx.R3);
                    Memory.Write32(addr_0 + 4, ctx.R4);
                    Memory.Write32(addr_0 + 8, ctx.R5);
                    Memory.Write32(addr_0 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 4);
                    ctx.R13 = sp_3 - 16;
                    // R5 and R4 keep the arguments across FUN_038050B8. When called from
                    // FUN_027E4AB4, R0 is the word at 0x027E4B74 or 526, and R1 is a non-zero
                    // halfword.
                    ctx.R5 = ctx.R0;
                    ctx.R4 = ctx.R1;
                    Scheduler.Cycles += 4;
                    ctx.R14 = (uint)0x027E4B88;
                    Recomp.PushActiveCall(0x027E4B88);
                    Funcs.FUN_038050B8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E4B88)) return;
                }
                Block_0x027E4B88:;
                Scheduler.Cycles += 84;
                ctx.R1 = 0xB;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R1 = 1;
                Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
                Memory.Write16(ctx.R0 + 4, (ushort)ctx.R5);
                Memory.Write16(ctx.R0 + 6, (ushort)ctx.R4);
                Scheduler.Cycles += 4;
                ctx.R14 = (uint)0x027E4BA4;
                Recomp.PushActiveCall(0x027E4BA4);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E4BA4)) return;
                Block_0x027E4BA4:;
                Scheduler.Cycles += 10;
                {
                    uint sp_4 = ctx.R13;
                    uint addr_1 = sp_4;
                    ctx.R3 = Memory.Read32(addr_1);
                    ctx.R4 = Memory.Read32(addr_1 + 4);
                    ctx.R5 = Memory.Read32(addr_1 + 8);
                    ctx.R14 = Memory.Read32(addr_1 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 4);
                    ctx.R13 = sp_4 + 16;
                }
                // The exit matches FUN_027E4A6C: a match returns with the Thumb bit taken from
                // R14, an address from 0x027E4B7A to 0x027E4BAB throws, and any other address is
                // jumped to.
                uint target_0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 1) != 0);
                if ((target_0 & ~1u) == returnAddress) {
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }
                if ((target_0 & ~1u) >= 0x027E4B7A && (target_0 & ~1u) < 0x027E4BAC) {
                    throw Recomp.JumpError("FUN_027E4B78", 0x027E4BA8, target_0);
                }
                uint savedTail_0 = ctx.R14;
                Recomp.IndirectJump(ctx, target_0);
                Recomp.TailJump(ctx, savedTail_0, returnAddress);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
