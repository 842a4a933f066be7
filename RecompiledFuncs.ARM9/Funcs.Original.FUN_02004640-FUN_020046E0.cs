/*
 * Two Thumb routines run here as C# over a shared RecompContext, keeping the emulated stack, flags
 * and cycle count as the original instructions would. FUN_02004640 clears a 16-bit I/O register,
 * calls FUN_02002C44 with 16, sets bit 4 of the word at 0x027E3FF8, then compares the 64-bit r1:r0
 * pair left by FUN_020043AC with the first entry of a linked list whose head word is at
 * 0x02113DD8. When that pair is not below the entry's 64-bit value at offsets 12/16, the entry is
 * unlinked, its optional handler at offset 0 is invoked, and FUN_020044CC or FUN_02004430 follows.
 * FUN_020046E0 is a setup step guarded by a halfword flag at 0x02113DE0. Both routines can restart
 * mid-body after an unwind and send popped return addresses back into their own labels.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// If the list head is empty or its entry's value is still ahead of the r1:r0 pair,
            /// only FUN_02004430 may run on the head before returning. Otherwise one entry is
            /// removed and handled, and FUN_02004430 is then called on the new head if there is
            /// one.
            /// </summary>
            public static void FUN_02004640(RecompContext ctx) {
                Recomp.NoteEntry(0x02004640);
                // Return address with the Thumb bit cleared. Each pop compares against it to tell
                // a plain return from a jump somewhere else.
                uint entry_lr = ctx.R14 & ~1u;
                // When resuming after an unwind, control jumps straight to the label just after
                // the call that was interrupted, so the earlier side effects are not repeated.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02004640 + 16)) goto ctx_02004650;
                    if (Recomp.TakePendingResume(0x02004640 + 30)) goto ctx_0200465E;
                    if (Recomp.TakePendingResume(0x02004640 + 54)) goto ctx_02004676;
                    if (Recomp.TakePendingResume(0x02004640 + 56)) goto ctx_02004678;
                    if (Recomp.TakePendingResume(0x02004640 + 68)) goto ctx_02004684;
                    if (Recomp.TakePendingResume(0x02004640 + 70)) goto ctx_02004686;
                    if (Recomp.TakePendingResume(0x02004640 + 92)) goto ctx_0200469C;
                    if (Recomp.TakePendingResume(0x02004640 + 100)) goto ctx_020046A4;
                    if (Recomp.TakePendingResume(0x02004640 + 128)) goto ctx_020046C0;
                    if (Recomp.TakePendingResume(0x02004640 + 140)) goto ctx_020046CC;
                }
                // Fetch cost for the first block is charged up front, and pending scheduler events
                // run before any instruction of the body.
                Cycles += CPUTiming.FetchCycles(0x02004640 + 0, 8, true); Recomp.NoteBlock(ctx, 0x02004640 + 0);
                if (Cycles >= NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02004640 + 0);
                }
                /* 0x02004640: push {r4-r6, lr} */
                uint ent_r13_4640 = ctx.R13;
                // The stack grows down: r4 goes in the lowest of the 16 bytes and lr in the
                // highest, matching the layout the pop blocks read back.
                uint addr_4640 = ent_r13_4640 - 16;
                Memory.Write32(addr_4640, ctx.R4);
                Memory.Write32(addr_4640 + 4, ctx.R5);
                Memory.Write32(addr_4640 + 8, ctx.R6);
                Memory.Write32(addr_4640 + 12, ctx.R14);
                // Back-to-back stores are cheaper than separate ones, so the saving is subtracted
                // from the count.
                Cycles -= CPUTiming.SequentialSaving(addr_4640, 4, true);
                ctx.R13 = ent_r13_4640 - 16;
                Cycles += CPUTiming.ReadWordCycles(0x02004640 + 144); /* ldr r0, [pool */
                ctx.R0 = 0x04000506;
                // r4 stays 0 across the calls below and is the zero that the list code later
                // stores into link fields.
                ctx.R4 = 0;
                Memory.Write16(ctx.R0, (ushort)ctx.R4);
                ctx.R0 = (uint)16; /* mov r0, #16 */
                // r5 keeps the 16 after the call, where it becomes the mask ORed in at 0x02004658.
                uint mov_0200464C = 16;
                ctx.N = (int)(mov_0200464C) < 0; ctx.Z = (mov_0200464C) == 0;
                ctx.R5 = mov_0200464C;
                // Every direct call sets lr to the return address plus 1 (Thumb) and records the
                // active call. If an unwind is in progress and cannot resume here, the method
                // returns so the unwind keeps going up.
                Cycles += CPUTiming.JumpCycles(0x02002C44, true); ctx.R14 = 0x02004650 + 1; Recomp.PushActiveCall(0x02004650); Funcs.FUN_02002C44(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004650)) return;
            ctx_02004650:;
                Cycles += CPUTiming.FetchCycles(0x02004640 + 0, 7, true); Cycles += CPUTiming.ReadWordCycles(0x02004640 + 148); /* ldr r2, [pool */
                ctx.R2 = 0x027E0000;
                Cycles += CPUTiming.ReadWordCycles(0x02004640 + 152); /* ldr r0, [pool */
                ctx.R0 = 0x00003FF8;
                // The word at 0x027E0000 + 0x3FF8 gets bit 4 set. For example, 0x00000001 becomes
                // 0x00000011.
                ctx.R1 = Loads.Word((ctx.R2 + ctx.R0));
                uint or_02004658 = ctx.R1 | ctx.R5;
                ctx.N = (int)(or_02004658) < 0; ctx.Z = (or_02004658) == 0;
                ctx.R1 = or_02004658;
                Memory.Write32((ctx.R2 + ctx.R0), ctx.R1);
                Cycles += CPUTiming.JumpCycles(0x020043AC, true); ctx.R14 = 0x0200465E + 1; Recomp.PushActiveCall(0x0200465E); Funcs.FUN_020043AC(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200465E)) return;
            ctx_0200465E:;
                Cycles += CPUTiming.FetchCycles(0x02004640 + 0, 1, true) + CPUTiming.FetchCycles(0x02004640 + 32, 3, true); Cycles += CPUTiming.ReadWordCycles(0x02004640 + 156); /* ldr r2, [pool */
                ctx.R2 = 0x02113DD4;
                // r5 is the first list entry. Zero means the list is empty, so control goes
                // straight to the final pop.
                ctx.R5 = Loads.Word(ctx.R2 + 4);
                uint lsls_02004664 = ctx.R5;
                uint movs_02004664 = 0;
                uint subs_02004664 = (lsls_02004664) - (movs_02004664);
                ctx.N = (int)(subs_02004664) < 0; ctx.Z = (subs_02004664) == 0; ctx.C = (lsls_02004664) >= (movs_02004664); ctx.V = ((int)((lsls_02004664 ^ movs_02004664) & (lsls_02004664 ^ subs_02004664)) < 0);
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x020046CC, true); goto ctx_020046CC; } else { Cycles += CPUTiming.FetchCycles(0x02004640 + 32, 5, true); }
                ctx.R3 = Loads.Word(ctx.R5 + 12);
                ctx.R6 = Loads.Word(ctx.R5 + 16);
                // 64-bit unsigned compare of r1:r0 against r6:r3 by subtract then
                // subtract-with-borrow. Carry set afterwards means r1:r0 >= r6:r3. For example,
                // 0x1:0x00000000 against 0x0:0xFFFFFFFF borrows in the low half, but the high half
                // 1-0-1 leaves carry set, so the branch is taken.
                uint subs_0200466A = (ctx.R0) - (ctx.R3);
                ctx.C = (ctx.R0) >= (ctx.R3);
                ctx.R0 = subs_0200466A;
                uint sbcs_0200466C = ctx.R1; uint sbcs_0200466C_sub = ctx.R6; uint sbcs_0200466C_borrow = ((uint)(!ctx.C ? (1) : (0))); uint diff_0200466C = sbcs_0200466C - sbcs_0200466C_sub - sbcs_0200466C_borrow;
                ctx.C = sbcs_0200466C >= ((ulong)sbcs_0200466C_sub) + ((ulong)sbcs_0200466C_borrow);
                ctx.R1 = diff_0200466C;
                if (ctx.C) { Cycles += CPUTiming.JumpCycles(0x02004678, true); goto ctx_02004678; } else { Cycles += CPUTiming.FetchCycles(0x02004640 + 32, 3, true); }
                // When the head's value is still ahead, r0 is set to the head itself (the add of 0
                // only copies and sets flags) and passed to FUN_02004430 before returning.
                uint add_02004670 = ctx.R5;
                uint add_02004670_add = 0;
                uint add_02004670_sum = add_02004670 + add_02004670_add;
                ctx.N = (int)(add_02004670_sum) < 0; ctx.Z = (add_02004670_sum) == 0;
                ctx.C = add_02004670_sum < add_02004670;
                ctx.V = (int)((add_02004670 ^ add_02004670_sum) & (add_02004670_add ^ add_02004670_sum)) < 0;
                ctx.R0 = add_02004670_sum;
                Cycles += CPUTiming.JumpCycles(0x02004430, true); ctx.R14 = 0x02004676 + 1; Recomp.PushActiveCall(0x02004676); Funcs.FUN_02004430(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004676)) return;
            ctx_02004676:;
                // r4-r6 come back from the stack and the fourth word becomes the return target.
                Cycles += 1 + CPUTiming.FetchCycles(0x02004640 + 32, 1, true); /* pop {r4-r6, pc} */
                uint ent_r13_4676 = ctx.R13;
                uint addr_4676 = ent_r13_4676;
                ctx.R4 = Memory.Read32(addr_4676 + 0);
                ctx.R5 = Memory.Read32(addr_4676 + 4);
                ctx.R6 = Memory.Read32(addr_4676 + 8);
                uint tmp_4676 = Memory.Read32(addr_4676 + 12);
                Cycles -= CPUTiming.SequentialSaving(addr_4676, 4, false);
                ctx.R13 = ent_r13_4676 + 16;
                // A popped target that is not the caller's address but matches a label inside this
                // body continues there.
                Cycles += CPUTiming.JumpCycles(tmp_4676, (tmp_4676 & 1U) != 0); if (((tmp_4676 & ~1U)) != entry_lr) { switch (tmp_4676 & ~1U) { case 0x02004678: goto ctx_02004678; case 0x02004684: goto ctx_02004684; case 0x02004686: goto ctx_02004686; case 0x0200469C: goto ctx_0200469C; case 0x020046A4: goto ctx_020046A4; case 0x020046C0: goto ctx_020046C0; case 0x020046CC: goto ctx_020046CC; }
                // A target inside the body but not on a label cannot be followed and raises a jump
                // error. A target outside it is run as an indirect jump followed by a tail jump.
                // The CPSR update after these braces runs on a plain return and after the tail
                // jump.
                if ((tmp_4676 & ~1U) >= 0x02004642 && (tmp_4676 & ~1U) <= 0x020046DF) { throw Recomp.JumpError("FUN_02004640", 0x02004676, tmp_4676); } else {
                    // CPSR bit 5 (Thumb state) is replaced by bit 0 of the return address, and
                    // every other CPSR bit is kept.
                    uint saved_target_21DD97E8 = ctx.R14; Recomp.IndirectJump(ctx, tmp_4676); Recomp.TailJump(ctx, saved_target_21DD97E8, entry_lr); } } ctx.WriteCPSR(((ctx.CPSR & ~32U) | (((tmp_4676 >> 0) & 1U) << 5)), 0xFF);
                return;
            ctx_02004678:;
                Cycles += CPUTiming.FetchCycles(0x02004640 + 32, 4, true);
                // The next pointer at offset 24 becomes the new list head. r2 still holds
                // 0x02113DD4 because no call has run since it was loaded.
                ctx.R0 = Loads.Word(ctx.R5 + 24);
                Memory.Write32(ctx.R2 + 4, ctx.R0);
                uint str_0200467C = ctx.R0;
                ctx.Z = (str_0200467C) == 0;
                // With a new head, its back link at offset 20 is zeroed. With an empty list, the
                // word at list+8 is zeroed instead.
                if (!ctx.Z) { Cycles += CPUTiming.JumpCycles(0x02004684, true); goto ctx_02004684; } else { Cycles += CPUTiming.FetchCycles(0x02004640 + 64, 2, true); Memory.Write32(ctx.R2 + 8, ctx.R4); Cycles += CPUTiming.JumpCycles(0x02004686, true); goto ctx_02004686; }
            ctx_02004684:;
                Cycles += CPUTiming.FetchCycles(0x02004640 + 64, 1, true); Memory.Write32(ctx.R0 + 20, ctx.R4);
            ctx_02004686:;
                Cycles += CPUTiming.FetchCycles(0x02004640 + 64, 9, true);
                // r1:r0 becomes the 64-bit field at offsets 28/32 (XOR with 0 only copies). The
                // handler at offset 0 is read into r4 before it may be cleared.
                ctx.R2 = Loads.Word(ctx.R5 + 28);
                ctx.R0 = 0;
                ctx.R3 = Loads.Word(ctx.R5 + 32);
                ctx.R1 = 0;
                ctx.R1 = ctx.R1 ^ ctx.R3;
                ctx.R0 = ctx.R0 ^ ctx.R2;
                ctx.R4 = Loads.Word(ctx.R5);
                uint orrs_02004694 = ctx.R0 | ctx.R1;
                ctx.Z = (orrs_02004694) == 0;
                ctx.R0 = orrs_02004694;
                // A zero 64-bit field means the handler slot at offset 0 is cleared before the
                // handler runs.
                if (!ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0200469C, true); goto ctx_0200469C; } else { Cycles += CPUTiming.FetchCycles(0x02004640 + 64, 2, true); }
                ctx.R0 = 0;
                Memory.Write32(ctx.R5, ctx.R0);
            ctx_0200469C:;
                Cycles += CPUTiming.FetchCycles(0x02004640 + 64, 2, true);
                uint cmp_0200469C = ctx.R4;
                uint cmp_0200469C_sub = 0;
                uint cmp_0200469C_diff = (cmp_0200469C) - (cmp_0200469C_sub);
                ctx.N = (int)(cmp_0200469C_diff) < 0; ctx.Z = (cmp_0200469C_diff) == 0; ctx.C = (cmp_0200469C) >= (cmp_0200469C_sub); ctx.V = ((int)((cmp_0200469C ^ cmp_0200469C_sub) & (cmp_0200469C ^ cmp_0200469C_diff)) < 0);
                // A null handler skips the call.
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x020046A4, true); goto ctx_020046A4; } else { Cycles += CPUTiming.FetchCycles(0x02004640 + 96, 2, true); }
                ctx.R0 = Loads.Word(ctx.R5 + 4);
                uint mov_020046A2 = ctx.R4;
                ctx.R14 = 0x020046A5;
                // The handler receives the word at offset 4 in r0 and is resolved at run time from
                // its address. Its return lands on 0x020046A4 (lr 0x020046A5 with the Thumb bit).
                Cycles += CPUTiming.JumpCycles(mov_020046A2, (mov_020046A2 & 1U) != 0); ctx.R14 = 0x020046A5; Recomp.LookupFunc(mov_020046A2).Invoke(ctx); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020046A4)) return;
            ctx_020046A4:;
                Cycles += CPUTiming.FetchCycles(0x02004640 + 96, 8, true);
                // The 28/32 field is read again because r2 and r3 do not survive the handler call.
                ctx.R2 = Loads.Word(ctx.R5 + 28);
                ctx.R0 = 0;
                ctx.R3 = Loads.Word(ctx.R5 + 32);
                ctx.R1 = 0;
                ctx.R1 = ctx.R1 ^ ctx.R3;
                ctx.R0 = ctx.R0 ^ ctx.R2;
                uint orrs_020046B0 = ctx.R0 | ctx.R1;
                ctx.Z = (orrs_020046B0) == 0;
                ctx.R0 = orrs_020046B0;
                // A nonzero field leads to FUN_020044CC with the entry in r0 and zero in r1 and
                // r2. Before that call, the saved handler is written back into offset 0.
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x020046C0, true); goto ctx_020046C0; } else { Cycles += CPUTiming.FetchCycles(0x02004640 + 96, 6, true); }
                uint add_020046B4 = ctx.R5;
                uint add_020046B4_add = 0;
                uint add_020046B4_sum = add_020046B4 + add_020046B4_add;
                ctx.C = add_020046B4_sum < add_020046B4;
                ctx.V = (int)((add_020046B4 ^ add_020046B4_sum) & (add_020046B4_add ^ add_020046B4_sum)) < 0;
                ctx.R0 = add_020046B4_sum;
                ctx.R1 = 0;
                uint movs_020046B8 = 0;
                ctx.N = (int)(movs_020046B8) < 0; ctx.Z = (movs_020046B8) == 0;
                ctx.R2 = movs_020046B8;
                Memory.Write32(ctx.R5, ctx.R4);
                Cycles += CPUTiming.JumpCycles(0x020044CC, true); ctx.R14 = 0x020046C0 + 1; Recomp.PushActiveCall(0x020046C0); Funcs.FUN_020044CC(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020046C0)) return;
            ctx_020046C0:;
                // The list head is read again after the calls. FUN_02004430 runs with it only when
                // the list is still non-empty.
                Cycles += CPUTiming.FetchCycles(0x02004640 + 128, 4, true); Cycles += CPUTiming.ReadWordCycles(0x02004640 + 156); /* ldr r0, [pool */
                ctx.R0 = 0x02113DD4;
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                uint cmp_020046C4 = ctx.R0;
                uint cmp_020046C4_sub = 0;
                uint cmp_020046C4_diff = (cmp_020046C4) - (cmp_020046C4_sub);
                ctx.N = (int)(cmp_020046C4_diff) < 0; ctx.Z = (cmp_020046C4_diff) == 0; ctx.C = (cmp_020046C4) >= (cmp_020046C4_sub); ctx.V = ((int)((cmp_020046C4 ^ cmp_020046C4_sub) & (cmp_020046C4 ^ cmp_020046C4_diff)) < 0);
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x020046CC, true); goto ctx_020046CC; } else { Cycles += CPUTiming.FetchCycles(0x02004640 + 128, 2, true); }
                Cycles += CPUTiming.JumpCycles(0x02004430, true); ctx.R14 = 0x020046CC + 1; Recomp.PushActiveCall(0x020046CC); Funcs.FUN_02004430(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020046CC)) return;
            ctx_020046CC:;
                uint tmp_46CC;
                // If the popped target is this same pop label, the loop repeats the pop. Every
                // other outcome leaves through break, goto or throw.
                while (true) {
                Cycles += 1 + CPUTiming.FetchCycles(0x02004640 + 128, 1, true); /* pop {r4-r6, pc} */
                uint ent_r13_46CC = ctx.R13;
                uint addr_46CC = ent_r13_46CC;
                ctx.R4 = Memory.Read32(addr_46CC + 0);
                ctx.R5 = Memory.Read32(addr_46CC + 4);
                ctx.R6 = Memory.Read32(addr_46CC + 8);
                tmp_46CC = Memory.Read32(addr_46CC + 12);
                Cycles -= CPUTiming.SequentialSaving(addr_46CC, 4, false);
                ctx.R13 = ent_r13_46CC + 16;
                Cycles += CPUTiming.JumpCycles(tmp_46CC, (tmp_46CC & 1U) != 0); if (((tmp_46CC & ~1U)) != entry_lr) { switch (tmp_46CC & ~1U) { case 0x02004678: goto ctx_02004678; case 0x02004684: goto ctx_02004684; case 0x02004686: goto ctx_02004686; case 0x0200469C: goto ctx_0200469C; case 0x020046A4: goto ctx_020046A4; case 0x020046C0: goto ctx_020046C0; case 0x020046CC: continue; }
                if ((tmp_46CC & ~1U) >= 0x02004642 && (tmp_46CC & ~1U) <= 0x020046DF) { throw Recomp.JumpError("FUN_02004640", 0x020046CC, tmp_46CC); } else {
                    uint saved_target_21DD98E8 = ctx.R14; Recomp.IndirectJump(ctx, tmp_46CC); Recomp.TailJump(ctx, saved_target_21DD98E8, entry_lr); } } break;
                }
                // As in the first pop, bit 0 of the target selects Thumb state in CPSR bit 5.
                ctx.WriteCPSR(((ctx.CPSR & ~32U) | (((tmp_46CC >> 0) & 1U) << 5)), 0xFF);
            }

            /// <summary>
            /// Only the first call does any work. It sets the halfword flag at 0x02113DE0, zeroes
            /// the words at offsets 4, 8, 12 and 16, and calls FUN_02002C44 with 4. Any call after
            /// that returns as soon as it sees the flag nonzero.
            /// </summary>
            public static void FUN_020046E0(RecompContext ctx) {
                Recomp.NoteEntry(0x020046E0);
                uint entry_lr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    // These resume points are the label after the FUN_02002C44 call and the shared
                    // pop.
                    if (Recomp.TakePendingResume(0x020046E0 + 26)) goto ctx_020046FA;
                    if (Recomp.TakePendingResume(0x020046E0 + 30)) goto ctx_020046FE;
                }
                Cycles += CPUTiming.FetchCycles(0x020046E0 + 0, 5, true); Recomp.NoteBlock(ctx, 0x020046E0 + 0);
                if (Cycles >= NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020046E0 + 0);
                }
                /* 0x020046E0: push {r3-r5, lr} */
                uint ent_r13_46F0 = ctx.R13;
                uint addr_46F0 = ent_r13_46F0 - 16;
                Memory.Write32(addr_46F0, ctx.R3);
                Memory.Write32(addr_46F0 + 4, ctx.R4);
                Memory.Write32(addr_46F0 + 8, ctx.R5);
                Memory.Write32(addr_46F0 + 12, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(addr_46F0, 4, true);
                ctx.R13 = ent_r13_46F0 - 16;
                Cycles += CPUTiming.ReadWordCycles(0x020046E0 + 32); /* ldr r4, [pool */
                ctx.R4 = 0x02113DE0;
                // A nonzero flag means setup already ran, so control goes directly to the pop.
                ctx.R0 = Loads.Halfword(ctx.R4 + 0);
                uint lsls_020046F2 = ctx.R0;
                uint movs_020046F4 = 0;
                uint subs_020046F4 = (lsls_020046F2) - (movs_020046F4);
                ctx.N = (int)(subs_020046F4) < 0; ctx.Z = (subs_020046F4) == 0; ctx.C = (lsls_020046F2) >= (movs_020046F4); ctx.V = ((int)((lsls_020046F2 ^ movs_020046F4) & (lsls_020046F2 ^ subs_020046F4)) < 0);
                if (!ctx.Z) { Cycles += CPUTiming.JumpCycles(0x020046FE, true); goto ctx_020046FE; } else { Cycles += CPUTiming.FetchCycles(0x020046E0 + 0, 8, true); }
                ctx.R0 = (uint)1; /* mov r0, #1 */
                // The flag is written before the call below, so it is already set while that call
                // runs.
                Memory.Write16(ctx.R4 + 0, (ushort)ctx.R0);
                ctx.R5 = 0;
                Memory.Write32(ctx.R4 + 12, ctx.R5);
                uint mov_020046FA = 4;
                ctx.N = (int)(mov_020046FA) < 0; ctx.Z = (mov_020046FA) == 0;
                ctx.R0 = mov_020046FA;
                Memory.Write32(ctx.R4 + 16, ctx.R5);
                // r5 is 0 and survives this call, so it supplies the zeros written at offsets 8
                // and 4 afterwards.
                Cycles += CPUTiming.JumpCycles(0x02002C44, true); ctx.R14 = 0x020046FA + 1; Recomp.PushActiveCall(0x020046FA); Funcs.FUN_02002C44(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020046FA)) return;
            ctx_020046FA:;
                Cycles += CPUTiming.FetchCycles(0x020046E0 + 0, 2, true);
                Memory.Write32(ctx.R4 + 8, ctx.R5);
                Memory.Write32(ctx.R4 + 4, ctx.R5);
            ctx_020046FE:;
                uint tmp_470A;
                while (true) {
                Cycles += 1 + CPUTiming.FetchCycles(0x020046E0 + 0, 1, true); /* pop {r3-r5, pc} */
                uint ent_r13_470A = ctx.R13;
                uint addr_470A = ent_r13_470A;
                ctx.R3 = Memory.Read32(addr_470A + 0);
                ctx.R4 = Memory.Read32(addr_470A + 4);
                ctx.R5 = Memory.Read32(addr_470A + 8);
                tmp_470A = Memory.Read32(addr_470A + 12);
                Cycles -= CPUTiming.SequentialSaving(addr_470A, 4, false);
                ctx.R13 = ent_r13_470A + 16;
                // A popped target equal to the pop label repeats the pop. Any other in-body target
                // raises a jump error, and a target outside the body is run as an indirect jump
                // followed by a tail jump.
                Cycles += CPUTiming.JumpCycles(tmp_470A, (tmp_470A & 1U) != 0); if (((tmp_470A & ~1U)) != entry_lr) { if ((tmp_470A & ~1U) == 0x020046FE) { continue; } else {
                    if ((tmp_470A & ~1U) >= 0x020046E2 && (tmp_470A & ~1U) <= 0x02004703) { throw Recomp.JumpError("FUN_020046E0", 0x020046FE, tmp_470A); } else {
                    uint saved_target_21DD9970 = ctx.R14; Recomp.IndirectJump(ctx, tmp_470A); Recomp.TailJump(ctx, saved_target_21DD9970, entry_lr); } } } break;
                }
                ctx.WriteCPSR(((ctx.CPSR & ~32U) | (((tmp_470A >> 0) & 1U) << 5)), 0xFF);
            }
        }
    }
}
