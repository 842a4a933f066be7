/*
 * Emulates a Thumb routine. It reserves a 24-byte stack frame and has FUN_02004AEC fill the start
 * of it. Three halfwords from that frame plus the word at 0x02fffc3c give a value stored at
 * 0x0227b4c0+0x48; other fields of that block are set, and FUN_020D7CE4 is called with 1. The
 * status it returns picks the exit: 2 returns 1, and any other status goes to FUN_020D71AC, stores
 * 9 at offset 0x1c and returns 0. Each call site can be re-entered through Recomp's resume state,
 * and Scheduler.Cycles is charged per fetch, load, store and jump so events can run once due.
 */
using LibRecomp;
using LibRecomp.ARM9;
using RecompiledFuncs.ARM9;
using System;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes all input from ctx registers and emulated memory and leaves its result in ctx.R0;
        /// ctx.R13 is back to its entry value on each of the three normal exits.
        /// </summary>
        public static void FUN_020D7C70(RecompContext ctx) {
            Recomp.NoteEntry( 0x020d7c70);
            // r14 = lr must be captured before overwrite; mask the Thumb bit for restore.
            uint r14_entry = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the label after the matching
            // call, skipping the prologue, so the frame pushed on the first pass must still be on
            // the emulated stack.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume( 0x020d7c78)) goto L_020d7c78;
                if (Recomp.TakePendingResume( 0x020d7cac)) goto L_020d7cac;
                if (Recomp.TakePendingResume( 0x020d7cb6)) goto L_020d7cb6;
                if (Recomp.TakePendingResume( 0x020d7cbe)) goto L_020d7cbe;
                if (Recomp.TakePendingResume( 0x020d7cc6)) goto L_020d7cc6;
                if (Recomp.TakePendingResume( 0x020d7cce)) goto L_020d7cce;
            }
            // Fetch costs are grouped by the 32-byte-aligned line the Thumb instructions sit in;
            // here 4 halfword instructions (0x020d7c70 to 0x020d7c76) fall in the line at
            // 0x020d7c60.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles( 0x020d7c60, 4, true);
            Recomp.NoteBlock(ctx,  0x020d7c70);
            // Pending scheduler events run at block entry, before any of this routine's stores.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d7c70);
            // 020d7c70: push {r2-r6, lr}
            uint sp = ctx.R13;
            // Six registers of 4 bytes give the 0x18-byte frame; r2 sits lowest and lr highest, as
            // ARM push order requires.
            uint addr = sp - (uint)0x0000018;
            Memory.Write32( addr + 0x00000000, ctx.R2);
            Memory.Write32( addr + 0x00000004, ctx.R3);
            Memory.Write32( addr + 0x00000008, ctx.R4);
            Memory.Write32( addr + 0x0000000c, ctx.R5);
            Memory.Write32( addr + 0x00000010, ctx.R6);
            Memory.Write32( addr + 0x00000014, ctx.R14);
            ctx.R13 = sp - (uint)0x0000018;
            // Subtracted, not added: the multi-register store is cheaper than six separate word
            // accesses.
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, true);
            // 020d7c72: mov r0, sp
            ctx.R0 = ctx.R13;
            // Jump cost is charged before the call so the callee starts with it already counted.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles( 0x02004aec, true);
            // 020d7c74: bl FUN_02004aec
            ctx.R14 = (uint)0x020d7c79;
            Recomp.PushActiveCall( 0x020d7c78);
            Funcs.FUN_02004AEC(ctx);
            Recomp.PopActiveCall();
            // If the callee began unwinding, this frame either resumes at 0x020d7c78 or returns at
            // once, leaving the rest of the body unrun.
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt( 0x020d7c78)) return;
            }
            L_020d7c78:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles( 0x020d7c60, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles( 0x020d7c80, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles( 0x020d7ca0, 6, true);
            // The literal-pool load is folded into a constant below, but its read cost is still
            // charged.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d7cd4);
            // 020d7c78: ldr r0, [0x020d7cd4]
            ctx.R0 = 0x02fffc3c;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d7cd8);
            // 020d7c7a: ldr r4, [0x020d7cd8]
            ctx.R4 = 0x0227b4c0;
            // 020d7c7c: ldr r3, [r0]
            ctx.R3 = Loads.Word( ctx.R0);
            // 020d7c7e: mov r0, sp
            ctx.R0 = ctx.R13;
            // 020d7c80: ldrh r2, [r0, #4]
            ctx.R2 = Loads.Halfword( ctx.R0 + 0x00000004);
            // 020d7c82: ldrh r1, [r0, #2]
            ctx.R1 = Loads.Halfword( ctx.R0 + 0x00000002);
            // 020d7c84: ldrh r0, [r0]
            ctx.R0 = Loads.Halfword( ctx.R0);
            // 020d7c86: mov r5, #0
            ctx.R5 = 0;
            // 020d7c88: mov r6, #1
            ctx.R6 = 1u;
            // 020d7c8a: add r0, r0, r3
            ctx.R0 = ctx.R0 + ctx.R3;
            // 020d7c8c: add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;
            // 020d7c8e: add r2, r2, r0
            ctx.R2 = ctx.R2 + ctx.R0;
            // By this point r2 = halfword[sp] + halfword[sp+2] + halfword[sp+4] +
            // word[0x02fffc3c]; these halfwords sit in the slots that held r2 and r3, so the pops
            // later reload r2 and r3 from whatever FUN_02004AEC left there.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d7cdc);
            // 020d7c90: ldr r0, [0x020d7cdc]
            ctx.R0 = 0x00010dcd;
            // 020d7c92: mov r1, r2
            ctx.R1 = ctx.R2;
            // 020d7c94: mul r1, r0, r1
            uint _rv442 = ctx.R0 * ctx.R1;
            // The product wraps modulo 2^32; for a sum of 6 it is 6 * 0x10dcd = 0x652CE.
            ctx.R1 = _rv442;
            // Continuing that example, adding 0x3039 gives 0x68307, the word later stored at
            // offset 0x48.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d7ce0);
            // 020d7c96: ldr r0, [0x020d7ce0]
            ctx.R0 = 0x00003039;
            // 020d7c98: add r0, r1, r0
            uint _r444 = ctx.R1;
            uint _r445 = ctx.R0;
            uint _rv446 = _r444 + _r445;
            // Carry is set only when the unsigned add wraps past 0xFFFFFFFF.
            ctx.C  = _rv446 < _r444;
            ctx.V = (int)((_r444 ^ _rv446) & (_r445 ^ _rv446)) < 0;
            ctx.R0 = _rv446;
            // 020d7c9a: str r0, [r4, #0x48]
            Memory.Write32( ctx.R4 + 0x00000048, ctx.R0);
            // 020d7c9c: strh r5, [r4, #6]
            Memory.Write16( ctx.R4 + 0x00000006, (ushort) ctx.R5);
            // 020d7c9e: mov r0, #0x65
            ctx.R0 = 101u;
            // 020d7ca0: strh r0, [r4]
            Memory.Write16( ctx.R4, (ushort) ctx.R0);
            // 020d7ca2: mov r0, #3
            ctx.R0 = 3u;
            // 020d7ca4: str r0, [r4, #0x1c]
            Memory.Write32( ctx.R4 + 0x0000001c, ctx.R0);
            // 020d7ca6: mov r0, r6
            uint _r452 = 0x00000001;
            // Moving 1 leaves N clear and Z clear; C and V keep their previous values.
            ctx.N  = (int)_r452 < 0;
            ctx.Z  = _r452 == 0;
            ctx.R0 = _r452;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles( 0x020d7ce4, true);
            // 020d7ca8: bl FUN_020d7ce4
            ctx.R14 = (uint)0x020d7cad;
            Recomp.PushActiveCall( 0x020d7cac);
            // FUN_020D7CE4 gets 1 in r0, and its returned r0 is the status that the checks below
            // test.
            Funcs.FUN_020D7CE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt( 0x020d7cac)) return;
            }
            // Both this label and the later ones are resume points, so everything after them reads
            // r0, r4, r5 and r6 only from ctx, not from locals.
            L_020d7cac:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles( 0x020d7ca0, 2, true);
            // 020d7cac: cmp r0, #0x18
            uint _r456 = ctx.R0;
            uint _r457 = 0x00000018;
            uint _rv458 = _r456 - _r457;
            // Only Z is used by the branch below; a status of 0x18 gives Z set and falls through.
            ctx.Z = _rv458 == 0;
            ctx.C  = (ulong)_r456 >= (ulong)_r457;
            ctx.V = (int)((_r456 ^ _r457) & (_r456 ^ _rv458)) < 0;
            // 020d7cae: bne 0x020d7cbe
            if (!ctx.Z) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles( 0x020d7cbe, true);
                goto L_020d7cbe;
            }
            // Reached only when the status is exactly 0x18, which is why 0x18 is loaded again as
            // the argument.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles( 0x020d7ca0, 3, true);
            // 020d7cb0: mov r0, #0x18
            uint _r460 = 0x00000018;
            ctx.N  = (int)_r460 < 0;
            ctx.Z  = _r460 == 0;
            ctx.R0 = _r460;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles( 0x020d71ac, true);
            // 020d7cb2: bl FUN_020d71ac
            ctx.R14 = (uint)0x020d7cb7;
            Recomp.PushActiveCall( 0x020d7cb6);
            // In both branches FUN_020D71AC receives the status value in r0.
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt( 0x020d7cb6)) return;
            }
            L_020d7cb6:
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles( 0x020d7ca0, 4, true);
            // 020d7cb6: mov r0, #9
            ctx.R0 = 9u;
            // 020d7cb8: str r0, [r4, #0x1c]
            Memory.Write32( ctx.R4 + 0x0000001c, ctx.R0);
            // 020d7cba: mov r0, r5
            uint _r464 = ctx.R5;
            // The move is done as an add of 0 so flags update; with r5 = 0 this gives Z set and N,
            // C, V clear, and r0 = 0 as the return value.
            uint _r465 = 0x00000000;
            uint _rv466 = _r464 + _r465;
            ctx.N  = (int)_rv466 < 0;
            ctx.Z  = _rv466 == 0;
            ctx.C  = _rv466 < _r464;
            ctx.V = (int)((_r464 ^ _rv466) & (_r465 ^ _rv466)) < 0;
            ctx.R0 = _rv466;
            // 020d7cbc: pop {r2-r6, pc}
            uint sp1 = ctx.R13;
            uint addr1 = sp1;
            ctx.R2 = Memory.Read32( addr1);
            ctx.R3 = Memory.Read32( addr1 + 0x00000004);
            ctx.R4 = Memory.Read32( addr1 + 0x00000008);
            ctx.R5 = Memory.Read32( addr1 + 0x0000000c);
            ctx.R6 = Memory.Read32( addr1 + 0x00000010);
            // The saved lr is loaded as the return address rather than written to a register; its
            // bit 0 decides the instruction set on return.
            uint return_addr = Memory.Read32( addr1 + 0x00000014);
            ctx.R13 = sp1 + (uint)0x0000018;
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr1, 6, false);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(return_addr, ((return_addr & 1) == 1));
            // A popped address equal to the entry lr is the normal return; any other value was
            // changed on the stack and needs dispatch.
            if ((return_addr & ~1u) != r14_entry) {
                switch (return_addr & ~1u) {
                case 0x020d7cbe:
                    goto L_020d7cbe;
                case 0x020d7cce:
                    goto L_020d7cce;
                }
                // Addresses inside this routine other than the two label targets cannot be
                // reached, so a value such as 0x020d7c80 raises JumpError.
                if ((return_addr & ~1u) >= 0x020d7c72 && (return_addr & ~1u) <= 0x020d7ce2) {
                    throw Recomp.JumpError(nameof(FUN_020D7C70), 0x020d7cbc, return_addr);
                }
                // R14 is saved before the indirect jump so TailJump gets both it and the entry
                // return address.
                var __rll_restore = ctx.R14;
                Recomp.IndirectJump(ctx, return_addr);
                Recomp.TailJump(ctx, __rll_restore, r14_entry);
            }
            // Only the T bit (bit 5) changes, copied from bit 0 of the return address. The 0xFF
            // mask limits the write to the low CPSR byte.
            ctx.WriteCPSR((uint)(ctx.CPSR & ~(1u << 5)) | ((return_addr & 1) << 5), 0xFF);
            return;
            // Reached from the status check when the status is not 0x18, or by a resume or
            // dispatch to 0x020d7cbe.
            L_020d7cbe:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles( 0x020d7ca0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles( 0x020d7cc0, 1, true);
            // 020d7cbe: cmp r0, #2
            uint _r472 = ctx.R0;
            uint _r473 = 0x00000002;
            uint _rv474 = _r472 - _r473;
            ctx.N  = (int)_rv474 < 0;
            ctx.Z = _rv474 == 0;
            ctx.C  = (ulong)_r472 >= (ulong)_r473;
            ctx.V = (int)((_r472 ^ _r473) & (_r472 ^ _rv474)) < 0;
            // 020d7cc0: beq 0x020d7cce
            if (ctx.Z) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles( 0x020d7cce, true);
                goto L_020d7cce;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles( 0x020d7cc0, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles( 0x020d71ac, true);
            // 020d7cc2: bl FUN_020d71ac
            ctx.R14 = (uint)0x020d7cc7;
            Recomp.PushActiveCall( 0x020d7cc6);
            // Here r0 is still the status from FUN_020D7CE4, since nothing has written r0 since
            // the compare.
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt( 0x020d7cc6)) return;
            }
            L_020d7cc6:
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles( 0x020d7cc0, 4, true);
            // 020d7cc6: mov r0, #9
            ctx.R0 = 9u;
            // 020d7cc8: str r0, [r4, #0x1c]
            Memory.Write32( ctx.R4 + 0x0000001c, ctx.R0);
            // 020d7cca: mov r0, r5
            uint _r482 = ctx.R5;
            uint _r483 = 0x00000000;
            uint _rv484 = _r482 + _r483;
            ctx.N  = (int)_rv484 < 0;
            ctx.Z  = _rv484 == 0;
            ctx.C  = _rv484 < _r482;
            ctx.V = (int)((_r482 ^ _rv484) & (_r483 ^ _rv484)) < 0;
            ctx.R0 = _rv484;
            // 020d7ccc: pop {r2-r6, pc}
            uint sp2 = ctx.R13;
            uint addr2 = sp2;
            ctx.R2 = Memory.Read32( addr2);
            ctx.R3 = Memory.Read32( addr2 + 0x00000004);
            ctx.R4 = Memory.Read32( addr2 + 0x00000008);
            ctx.R5 = Memory.Read32( addr2 + 0x0000000c);
            ctx.R6 = Memory.Read32( addr2 + 0x00000010);
            uint return_addr1 = Memory.Read32( addr2 + 0x00000014);
            ctx.R13 = sp2 + (uint)0x0000018;
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr2, 6, false);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(return_addr1, ((return_addr1 & 1) == 1));
            // Each exit repeats the same return dispatch, differing only in the pop address given
            // to JumpError.
            if ((return_addr1 & ~1u) != r14_entry) {
                switch (return_addr1 & ~1u) {
                case 0x020d7cbe:
                    goto L_020d7cbe;
                case 0x020d7cce:
                    goto L_020d7cce;
                }
                if ((return_addr1 & ~1u) >= 0x020d7c72 && (return_addr1 & ~1u) <= 0x020d7ce2) {
                    throw Recomp.JumpError(nameof(FUN_020D7C70), 0x020d7ccc, return_addr1);
                }
                var __rll_restore1 = ctx.R14;
                Recomp.IndirectJump(ctx, return_addr1);
                Recomp.TailJump(ctx, __rll_restore1, r14_entry);
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~(1u << 5)) | ((return_addr1 & 1) << 5), 0xFF);
            return;
            // Only the status-2 path and resumes or dispatches to 0x020d7cce arrive here.
            L_020d7cce:
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles( 0x020d7cc0, 2, true);
            // 020d7cce: mov r0, r6
            uint _r492 = ctx.R6;
            uint _r493 = 0x00000000;
            uint _rv494 = _r492 + _r493;
            ctx.N  = (int)_rv494 < 0;
            ctx.Z  = _rv494 == 0;
            ctx.C  = _rv494 < _r492;
            ctx.V = (int)((_r492 ^ _rv494) & (_r493 ^ _rv494)) < 0;
            ctx.R0 = _rv494;
            // 020d7cd0: pop {r2-r6, pc}
            uint sp3 = ctx.R13;
            uint addr3 = sp3;
            ctx.R2 = Memory.Read32( addr3);
            ctx.R3 = Memory.Read32( addr3 + 0x00000004);
            ctx.R4 = Memory.Read32( addr3 + 0x00000008);
            ctx.R5 = Memory.Read32( addr3 + 0x0000000c);
            ctx.R6 = Memory.Read32( addr3 + 0x00000010);
            uint return_addr2 = Memory.Read32( addr3 + 0x00000014);
            ctx.R13 = sp3 + (uint)0x0000018;
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr3, 6, false);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(return_addr2, ((return_addr2 & 1) == 1));
            if ((return_addr2 & ~1u) != r14_entry) {
                switch (return_addr2 & ~1u) {
                case 0x020d7cbe:
                    goto L_020d7cbe;
                case 0x020d7cce:
                    goto L_020d7cce;
                }
                if ((return_addr2 & ~1u) >= 0x020d7c72 && (return_addr2 & ~1u) <= 0x020d7ce2) {
                    throw Recomp.JumpError(nameof(FUN_020D7C70), 0x020d7cd0, return_addr2);
                }
                var __rll_restore2 = ctx.R14;
                Recomp.IndirectJump(ctx, return_addr2);
                Recomp.TailJump(ctx, __rll_restore2, r14_entry);
            }
            // As on the other exits, only the T bit follows bit 0 of the popped address.
            ctx.WriteCPSR((uint)(ctx.CPSR & ~(1u << 5)) | ((return_addr2 & 1) << 5), 0xFF);
        }
    }
}
