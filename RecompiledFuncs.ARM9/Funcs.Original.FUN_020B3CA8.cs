/*
 * Runs one ARM9 Thumb routine against the shared RecompContext. It saves R4–R7 and the link word,
 * reserves a 0x6C-byte frame, keeps its incoming R0 at frame offset 28, and then makes a fixed
 * series of calls whose arguments sit in registers and in five stack locals at offsets 0x30, 0x3C,
 * 0x48, 0x54 and 0x60. The body loops four times over 56-byte records, reached both through the
 * saved pointer and through the block at 0x021A8048, and fills a 48-entry word table along the
 * way. It then writes four 10-row by 11-column halfword grids into a buffer returned by
 * FUN_02001D4C and calls FUN_020B3BE8 once per record before the closing calls. Each call is
 * wrapped in PushActiveCall and PopActiveCall and followed by an unwinding check, and each call
 * return point and loop head can be re-entered directly through the pending-resume table at the
 * top.
 */
using System;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using LibRecomp;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to point to at least four consecutive 56-byte records, each read at offsets
        /// 0, 24, 36 and 48. R13 must be a descending stack with 128 bytes free below it, 20 for
        /// the saved registers plus 0x6C for the frame. Control leaves either through an early
        /// return during unwinding or through the epilogue's comparison of the popped return word
        /// with the caller's R14.
        /// </summary>
        public static void FUN_020B3CA8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020B3CA8u);
            // The caller's return address with the Thumb bit cleared, kept so the epilogue can
            // tell an ordinary return from a return word that was changed on the stack while the
            // routine ran.
            uint loc_R14 = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, each candidate address is offered in turn and the first
            // one TakePendingResume accepts jumps to its label, skipping the prologue. The frame
            // and saved registers are then whatever the emulated stack already holds. The list
            // names each call return point and each loop head in the body, so a new call or loop
            // needs both an entry here and a matching label.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3CB4u)) goto L_020B3CB4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3CC2u)) goto L_020B3CC2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3CC6u)) goto L_020B3CC6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3CD0u)) goto L_020B3CD0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3CDAu)) goto L_020B3CDA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3CE8u)) goto L_020B3CE8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3CEEu)) goto L_020B3CEE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3D46u)) goto L_020B3D46;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3D6Eu)) goto L_020B3D6E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3D98u)) goto L_020B3D98;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3DAAu)) goto L_020B3DAA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3DCAu)) goto L_020B3DCA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3DD6u)) goto L_020B3DD6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3DDCu)) goto L_020B3DDC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3E0Au)) goto L_020B3E0A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3E2Cu)) goto L_020B3E2C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3E32u)) goto L_020B3E32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3E38u)) goto L_020B3E38;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3E46u)) goto L_020B3E46;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3E4Au)) goto L_020B3E4A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3E50u)) goto L_020B3E50;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3E68u)) goto L_020B3E68;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3E6Eu)) goto L_020B3E6E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3E8Au)) goto L_020B3E8A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3E90u)) goto L_020B3E90;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3EAAu)) goto L_020B3EAA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3EB0u)) goto L_020B3EB0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3ECEu)) goto L_020B3ECE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3EDCu)) goto L_020B3EDC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3EE4u)) goto L_020B3EE4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3EECu)) goto L_020B3EEC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3EF4u)) goto L_020B3EF4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3EFCu)) goto L_020B3EFC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3F00u)) goto L_020B3F00;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3F0Eu)) goto L_020B3F0E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3F14u)) goto L_020B3F14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3F1Au)) goto L_020B3F1A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3F30u)) goto L_020B3F30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3F32u)) goto L_020B3F32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3F38u)) goto L_020B3F38;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3F44u)) goto L_020B3F44;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3F4Au)) goto L_020B3F4A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3F50u)) goto L_020B3F50;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3F58u)) goto L_020B3F58;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3F62u)) goto L_020B3F62;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3F68u)) goto L_020B3F68;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3F6Eu)) goto L_020B3F6E;
            }
            // entry of FUN_020B3CA8
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3CA0u, 6, true);
            // The block start is recorded. If accumulated Cycles has reached NextEvent, pending
            // events are handled before any register or memory changes. The same check recurs at
            // every loop head below, so events are also serviced during the long grid loops.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B3CA8u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B3CA8u);
            // Pushes R4–R7 and R14 as five words, lowest register at the lowest address. For
            // example, with SP = 0x1000 the words land at 0x0FEC through 0x0FFC and SP becomes
            // 0x0FEC. The epilogue reads these same five slots back in the same order.
            uint sp_old = ctx.R13;
            uint sp_push = sp_old - 0x14u;
            NTRModern.ARM9.Memory.Write32(sp_push, ctx.R4);
            NTRModern.ARM9.Memory.Write32(sp_push + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(sp_push + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(sp_push + 12u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(sp_push + 16u, ctx.R14);
            // The five stores are consecutive, so the sequential-access saving for a five-word
            // burst is taken back off the cycle count after the writes.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_push, 5, true);
            ctx.R13 = sp_old - 0x14u;
            // Reserves 108 bytes. Offsets 0–24 hold stack arguments for FUN_020265C0. Offset 28
            // holds the incoming R0, 32 and 36 hold per-record table values, and 40 and 44 hold
            // the table base and index base. Offsets 0x30, 0x3C, 0x48, 0x54 and 0x60 are locals
            // handed by address to the helper calls.
            ctx.R13 = ctx.R13 - 0x6Cu;
            // The incoming record pointer is parked in the frame because R0 is overwritten by the
            // first call. It is read back for the bit-0 tests, the field copies, the final
            // per-record loop and the call to FUN_020B40C0.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x1Cu, ctx.R0);
            // The cost of reading a literal word at 0x020B3F74 is charged even though the constant
            // is written into R0 directly. The same pattern appears before each literal constant
            // below.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F74u);
            ctx.R0 = 0x020B4745u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205ED20u, true);
            // Each call sets R14 to its return point with bit 0 set and pushes the even return
            // address as the active call. After the callee, if unwinding is in progress and
            // TryResumeAt does not accept this return point, the routine returns at once and
            // leaves the rest to its own caller. Otherwise execution goes on at the return label.
            ctx.R14 = 0x020B3CB5u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3CB4u);
            RecompiledFuncs.ARM9.Funcs.FUN_0205ED20(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3CB4u))
                return;
        L_020B3CB4: ;  // return point for FUN_0205ED20
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3CA0u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F78u);
            ctx.R4 = 0x021A80C8u;
            // Reads the word at 0x021A80C8 + 0x60 and compares it with zero. All four flags are
            // set as the guest compare would set them, but only Z decides whether the clearing
            // step below is skipped.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x60u);
            uint tmp_cmp_6 = ctx.R0;
            uint tmp_cmp_7 = 0u;
            uint tmp_res_8 = tmp_cmp_6 - tmp_cmp_7;
            ctx.N = (int)(tmp_res_8) < 0;
            ctx.Z = tmp_res_8 == 0;
            ctx.C = tmp_cmp_6 >= tmp_cmp_7;
            ctx.V = ((int)((tmp_cmp_6 ^ tmp_cmp_7) & (tmp_cmp_6 ^ tmp_res_8))) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3CC6u, true);
                goto L_020B3CC6;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3CA0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3CC0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F7Cu);
            // Runs only when that word was nonzero: FUN_0202489C gets 0x021A802C, and afterwards
            // the word is cleared through R4. This relies on R4 still holding 0x021A80C8 after the
            // call.
            ctx.R0 = 0x021A802Cu;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202489Cu, true);
            ctx.R14 = 0x020B3CC3u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3CC2u);
            RecompiledFuncs.ARM9.Funcs.FUN_0202489C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3CC2u))
                return;
        L_020B3CC2: ;  // return point for FUN_0202489C
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3CC0u, 2, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x60u, ctx.R0);
        L_020B3CC6: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3CC0u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F78u);
            // Both paths meet here. The base is reloaded because R0 may have been changed on the
            // calling path. The word is then set to 1, and the same R1 = 1 also goes to
            // FUN_020595B4. For example, a stored 0 goes straight to 1, while a stored 5 triggers
            // FUN_0202489C, is cleared to 0 and then set to 1.
            ctx.R0 = 0x021A80C8u;
            uint tmp_mov_1 = 1u;
            ctx.N = (int)(tmp_mov_1) < 0;
            ctx.Z = tmp_mov_1 == 0;
            ctx.R1 = tmp_mov_1;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x60u, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020595B4u, true);
            ctx.R14 = 0x020B3CD1u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3CD0u);
            RecompiledFuncs.ARM9.Funcs.FUN_020595B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3CD0u))
                return;
        L_020B3CD0: ;  // return point for FUN_020595B4
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3CC0u, 5, true);
            // R4 keeps the address of the stack local at SP+0x60 across two calls: FUN_02058088
            // with R1 = 0x0210B375, then FUN_0205815C. The ADDS-with-zero copy updates the flags
            // just as the guest instruction does, even though this routine never tests them
            // afterwards.
            ctx.R4 = ctx.R13 + 0x60u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F80u);
            ctx.R1 = 0x0210B375u;
            uint tmp_add_9 = ctx.R4;
            uint tmp_add_10 = 0u;
            uint tmp_res_11 = tmp_add_9 + tmp_add_10;
            ctx.N = (int)(tmp_res_11) < 0;
            ctx.Z = tmp_res_11 == 0;
            ctx.C = tmp_res_11 < tmp_add_9;
            ctx.V = ((int)((tmp_add_9 ^ tmp_res_11) & (tmp_add_10 ^ tmp_res_11))) < 0;
            ctx.R0 = tmp_res_11;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02058088u, true);
            ctx.R14 = 0x020B3CDBu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3CDAu);
            RecompiledFuncs.ARM9.Funcs.FUN_02058088(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3CDAu))
                return;
        L_020B3CDA: ;  // return point for FUN_02058088
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3CC0u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3CE0u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F84u);
            // FUN_0205815C receives R0 = SP+0x60, R1 = 0x05000420, R2 = 0 and R3 = 16. R5 is
            // zeroed here as well, and that zero is the record counter for the four-pass loop that
            // starts after the next call.
            ctx.R1 = 0x05000420u;
            uint tmp_add_12 = ctx.R4;
            uint tmp_add_13 = 0u;
            uint tmp_res_14 = tmp_add_12 + tmp_add_13;
            ctx.C = tmp_res_14 < tmp_add_12;
            ctx.V = ((int)((tmp_add_12 ^ tmp_res_14) & (tmp_add_13 ^ tmp_res_14))) < 0;
            ctx.R0 = tmp_res_14;
            ctx.R2 = 0u;
            ctx.R3 = 0x00000010u;
            uint tmp_6a = 0u;
            ctx.N = (int)(tmp_6a) < 0;
            ctx.Z = tmp_6a == 0;
            ctx.R5 = tmp_6a;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205815Cu, true);
            ctx.R14 = 0x020B3CE9u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3CE8u);
            RecompiledFuncs.ARM9.Funcs.FUN_0205815C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3CE8u))
                return;
        L_020B3CE8: ;  // return point for FUN_0205815C
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3CE0u, 3, true);
            // The stack local at SP+0x54 goes to FUN_020B3FB4. That address is passed again only
            // to FUN_020B4A68 near the end.
            ctx.R0 = ctx.R13 + 0x54u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3FB4u, true);
            ctx.R14 = 0x020B3CEFu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3CEEu);
            RecompiledFuncs.ARM9.Funcs.FUN_020B3FB4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3CEEu))
                return;
        L_020B3CEE: ;  // return point for FUN_020B3FB4
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3CE0u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3D00u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3D20u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3D40u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B3CEEu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B3CEEu);
            // Head of the per-record loop, R5 = 0..3. R6 becomes the record offset 56*R5, used for
            // both the record block at 0x021A8048 and the argument records. R7 copies R5 so it can
            // be scaled by 192 later. For example, R5 = 2 gives R6 = 0x70 and later R7 = 0x180.
            ctx.R0 = 0x00000038u;
            ctx.R6 = ctx.R5;
            uint tmp_mul_15 = ctx.R0 * ctx.R6;
            ctx.R6 = tmp_mul_15;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F88u);
            ctx.R0 = 0x021A8048u;
            ctx.R7 = ctx.R5;
            // Two read-modify-write passes on the record's first halfword: the first clears bit 0,
            // the second rereads memory and clears bits 5 and 6. For example, 0x0063 becomes
            // 0x0062 and then 0x0002.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R6);
            ctx.R0 = 0x00000001u;
            // R4 = 0, R2 = 0 and R3 = 2 are set early and survive untouched into the first
            // FUN_020265C0 call. R4 is also the zero written into several of the stack-argument
            // slots.
            ctx.R4 = 0u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F88u);
            ctx.R0 = 0x021A8048u;
            ctx.R2 = 0u;
            NTRModern.ARM9.Memory.Write16(ctx.R0 + ctx.R6, (ushort)ctx.R1);
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R6);
            ctx.R0 = 0x00000060u;
            ctx.R3 = 2u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F88u);
            ctx.R0 = 0x021A8048u;
            NTRModern.ARM9.Memory.Write16(ctx.R0 + ctx.R6, (ushort)ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F8Cu);
            // Two tables of signed halfwords are indexed by 2*R5. The entry at 0x020F0B10 goes to
            // frame offset 36 and the entry at 0x020F0AF0 to offset 32. For example, R5 = 3 reads
            // 0x020F0B16 and 0x020F0AF6.
            ctx.R0 = 0x020F0B10u;
            ctx.R1 = ctx.R5 << 1;
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R0 + ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 36u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F90u);
            ctx.R0 = 0x020F0AF0u;
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R0 + ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F94u);
            ctx.R1 = 0x02195B58u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
            ctx.R0 = 0x000000C0u;
            // R7 = 192*R5 selects a 192-byte block. The three FUN_020265C0 calls use the 64-byte
            // objects at 0x021A812C, 0x021A816C and 0x021A81AC plus R7. For example, R5 = 1 gives
            // 0x021A81EC, 0x021A822C and 0x021A826C.
            uint tmp_mul_16 = ctx.R0 * ctx.R7;
            ctx.R7 = tmp_mul_16;
            ctx.R0 = 0x00000005u;
            // Fills the seven outgoing stack words at SP+0..24 as 5, 0, 0, the offset-32 value,
            // the offset-36 value, 0 and 0. Shifting left 16 and then arithmetic-right 16 keeps
            // only the low halfword as a signed number, so 0x0000FFF0 becomes 0xFFFFFFF0 (-16).
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R4);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36u);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)(ctx.R0) >> 16);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F98u);
            ctx.R0 = 0x021A812Cu;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R4);
            uint tmp_add_17 = ctx.R0;
            uint tmp_add_18 = ctx.R7;
            uint tmp_res_19 = tmp_add_17 + tmp_add_18;
            ctx.N = (int)(tmp_res_19) < 0;
            ctx.Z = tmp_res_19 == 0;
            ctx.C = tmp_res_19 < tmp_add_17;
            ctx.V = ((int)((tmp_add_17 ^ tmp_res_19) & (tmp_add_18 ^ tmp_res_19))) < 0;
            ctx.R0 = tmp_res_19;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020265C0u, true);
            ctx.R14 = 0x020B3D47u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3D46u);
            RecompiledFuncs.ARM9.Funcs.FUN_020265C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3D46u))
                return;
        L_020B3D46: ;  // return point for FUN_020265C0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3D40u, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3D60u, 7, true);
            // The second call repeats the same arguments, except the fifth stack word is the
            // offset-36 value plus 13 and R0 is the 0x021A816C object. R3 is set to 2 again
            // because the first call may have changed it.
            ctx.R0 = 0x00000005u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R4);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F94u);
            ctx.R1 = 0x02195B58u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36u);
            ctx.R2 = 0u;
            // The +13 is applied before sign extension, so a value that crosses 0x7FFF wraps
            // negative. For example, 0x7FF5 + 13 = 0x8002 is passed as 0xFFFF8002.
            ctx.R0 = ctx.R0 + 13u;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)(ctx.R0) >> 16);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F9Cu);
            ctx.R0 = 0x021A816Cu;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R4);
            uint tmp_add_20 = ctx.R0;
            uint tmp_add_21 = ctx.R7;
            uint tmp_res_22 = tmp_add_20 + tmp_add_21;
            ctx.C = tmp_res_22 < tmp_add_20;
            ctx.V = ((int)((tmp_add_20 ^ tmp_res_22) & (tmp_add_21 ^ tmp_res_22))) < 0;
            ctx.R0 = tmp_res_22;
            uint tmp_2a = 2u;
            ctx.N = (int)(tmp_2a) < 0;
            ctx.Z = tmp_2a == 0;
            ctx.R3 = tmp_2a;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020265C0u, true);
            ctx.R14 = 0x020B3D6Fu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3D6Eu);
            RecompiledFuncs.ARM9.Funcs.FUN_020265C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3D6Eu))
                return;
        L_020B3D6E: ;  // return point for FUN_020265C0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3D60u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3D80u, 12, true);
            // The third call uses the offset-36 value plus 26, and that sum is also written back
            // to offset 36. Its R0 is the 0x021A81AC object, and the remaining arguments match the
            // previous two calls.
            ctx.R0 = 0x00000005u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R4);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F94u);
            ctx.R1 = 0x02195B58u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36u);
            ctx.R2 = 0u;
            ctx.R0 = ctx.R0 + 26u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 36u, ctx.R0);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)(ctx.R0) >> 16);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3FA0u);
            ctx.R0 = 0x021A81ACu;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R4);
            uint tmp_add_23 = ctx.R0;
            uint tmp_add_24 = ctx.R7;
            uint tmp_res_25 = tmp_add_23 + tmp_add_24;
            ctx.C = tmp_res_25 < tmp_add_23;
            ctx.V = ((int)((tmp_add_23 ^ tmp_res_25) & (tmp_add_24 ^ tmp_res_25))) < 0;
            ctx.R0 = tmp_res_25;
            uint tmp_2e = 2u;
            ctx.N = (int)(tmp_2e) < 0;
            ctx.Z = tmp_2e == 0;
            ctx.R3 = tmp_2e;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020265C0u, true);
            ctx.R14 = 0x020B3D99u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3D98u);
            RecompiledFuncs.ARM9.Funcs.FUN_020265C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3D98u))
                return;
        L_020B3D98: ;  // return point for FUN_020265C0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3D80u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3DA0u, 5, true);
            // Sets up the 12-entry inner loop. Offset 44 holds 12*R5 and offset 40 holds
            // 0x021A8048 + 48*R5. Each slot sits at offset 40 + 4*R4 + 0x3E4, which is 0x021A842C
            // + 4*(12*R5 + R4), so the four passes fill one contiguous 48-word table. For example,
            // R5 = 2 and R4 = 3 give index 27 at 0x021A8498.
            ctx.R0 = 0x0000000Cu;
            uint tmp_mul_26 = ctx.R5 * ctx.R0;
            ctx.R0 = tmp_mul_26;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 44u, ctx.R0);
            ctx.R0 = 0x00000030u;
            ctx.R1 = ctx.R5;
            uint tmp_mul_27 = ctx.R0 * ctx.R1;
            ctx.R1 = tmp_mul_27;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F88u);
            ctx.R0 = 0x021A8048u;
            ctx.R0 = ctx.R0 + ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 40u, ctx.R0);
        L_020B3DAA: ;
            // The inner loop's R4 runs 0..11. The table index 12*R5 + R4 minus 40 decides where
            // each entry comes from. A negative result, meaning indices 0–39, takes the
            // FUN_02026200 path. Indices 40–47, which are R5 = 3 with R4 = 4..11, take the
            // computed-pointer path.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3DA0u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B3DAAu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B3DAAu);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44u);
            ctx.R0 = ctx.R4 + ctx.R0;
            uint tmp_res_28 = ctx.R0 - 0x00000028u;
            ctx.N = (int)(tmp_res_28) < 0;
            ctx.R0 = tmp_res_28;
            if (ctx.N) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3DCAu, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3DA0u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3DC0u, 5, true);
                // Computed-pointer path: entry = word at 0x02195B5C, plus 0x60, plus 8*(index −
                // 40). It is stored in the slot at R7 + 0x3E4 (0xF9 << 2), and the call is
                // skipped. For example, index 43 stores the base word plus 0x78.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40u);
                ctx.R2 = ctx.R4 << 2;
                ctx.R7 = ctx.R1 + ctx.R2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3FA4u);
                ctx.R1 = 0x02195B2Cu;
                ctx.R0 = ctx.R0 << 3;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x30u);
                ctx.R1 = ctx.R1 + 0x60u;
                ctx.R1 = ctx.R1 + ctx.R0;
                ctx.R0 = 0x000000F9u;
                ctx.R0 = ctx.R0 << 2;
                NTRModern.ARM9.Memory.Write32(ctx.R7 + ctx.R0, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3DDCu, true);
                goto L_020B3DDC;
            }
        L_020B3DCA: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3DC0u, 6, true);
            // Call path: R7 is formed the same way so the slot address survives the call, assuming
            // R7 is preserved. FUN_02026200 is called with 0x02195B58, and its R0 result is stored
            // in the slot.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40u);
            ctx.R1 = ctx.R4 << 2;
            uint tmp_add_29 = ctx.R0;
            uint tmp_add_30 = ctx.R1;
            uint tmp_res_31 = tmp_add_29 + tmp_add_30;
            ctx.N = (int)(tmp_res_31) < 0;
            ctx.Z = tmp_res_31 == 0;
            ctx.C = tmp_res_31 < tmp_add_29;
            ctx.V = ((int)((tmp_add_29 ^ tmp_res_31) & (tmp_add_30 ^ tmp_res_31))) < 0;
            ctx.R7 = tmp_res_31;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F94u);
            ctx.R0 = 0x02195B58u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026200u, true);
            ctx.R14 = 0x020B3DD7u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3DD6u);
            RecompiledFuncs.ARM9.Funcs.FUN_02026200(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3DD6u))
                return;
        L_020B3DD6: ;  // return point for FUN_02026200
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3DC0u, 3, true);
            ctx.R1 = 0x000000F9u;
            ctx.R1 = ctx.R1 << 2;
            NTRModern.ARM9.Memory.Write32(ctx.R7 + ctx.R1, ctx.R0);
        L_020B3DDC: ;
            // Both paths meet here. The slot's pointer is read back, and in the word it points to,
            // bits 8–9 are cleared with 0xFFFFFCFF and bit 9 is set with 2 << 8. For example,
            // 0x00000312 becomes 0x00000212. R4 is then incremented, and N != V after comparing
            // with 12 is a signed less-than, giving 12 passes.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3DC0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3DE0u, 11, true);
            ctx.R0 = 0x000000F9u;
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3FA8u);
            ctx.R1 = 0xFFFFFCFFu;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R4 = ctx.R4 + 1u;
            ctx.R2 = ctx.R2 & ctx.R1;
            ctx.R1 = 0x00000002u;
            ctx.R1 = ctx.R1 << 8;
            ctx.R1 = ctx.R1 | ctx.R2;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            uint tmp_cmp_32 = ctx.R4;
            uint tmp_cmp_33 = 0x0000000Cu;
            uint tmp_res_34 = tmp_cmp_32 - tmp_cmp_33;
            ctx.N = (int)(tmp_res_34) < 0;
            ctx.V = ((int)((tmp_cmp_32 ^ tmp_cmp_33) & (tmp_cmp_32 ^ tmp_res_34))) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3DAAu, true);
                goto L_020B3DAA;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3DE0u, 5, true);
            // Shifting left 31 and then right 31 isolates bit 0 of the argument record's first
            // halfword. When the bit is clear, FUN_020B35B0 is called with R0 = R5, R1 = 0, R2 =
            // 0; when it is set, the call is skipped. For example, 0x0006 makes the call and
            // 0x0007 does not.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R6);
            ctx.R0 = ctx.R0 << 31;
            uint tmp4 = ctx.R0 >> 31;
            ctx.Z = tmp4 == 0;
            ctx.R0 = tmp4;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3E0Au, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E00u, 5, true);
                uint tmp_add_35 = ctx.R5;
                uint tmp_add_36 = 0u;
                uint tmp_res_37 = tmp_add_35 + tmp_add_36;
                ctx.C = tmp_res_37 < tmp_add_35;
                ctx.V = ((int)((tmp_add_35 ^ tmp_res_37) & (tmp_add_36 ^ tmp_res_37))) < 0;
                ctx.R0 = tmp_res_37;
                ctx.R1 = 0u;
                uint tmp5 = 0u;
                ctx.N = (int)(tmp5) < 0;
                ctx.Z = tmp5 == 0;
                ctx.R2 = tmp5;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B35B0u, true);
                ctx.R14 = 0x020B3E0Bu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3E0Au);
                RecompiledFuncs.ARM9.Funcs.FUN_020B35B0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3E0Au))
                    return;
            }
        L_020B3E0A: ;  // return point for FUN_020B35B0
            // R1 is computed from R5 before the increment, so the copy targets the current record.
            // Three words move from the argument record into the matching 0x021A8048 record with
            // destination offsets 4 bytes higher: 24→28, 48→52, 36→40. The loop returns to the
            // record head while the new R5 is signed-less-than 4.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E00u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E20u, 5, true);
            ctx.R1 = ctx.R5;
            ctx.R0 = 0x00000038u;
            uint tmp_mul_38 = ctx.R0 * ctx.R1;
            ctx.R1 = tmp_mul_38;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            ctx.R5 = ctx.R5 + 1u;
            ctx.R2 = ctx.R0 + ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F88u);
            ctx.R0 = 0x021A8048u;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 24u);
            uint tmp_cmp_39 = ctx.R5;
            uint tmp_cmp_40 = 0x00000004u;
            uint tmp_res_41 = tmp_cmp_39 - tmp_cmp_40;
            ctx.N = (int)(tmp_res_41) < 0;
            ctx.C = tmp_cmp_39 >= tmp_cmp_40;
            ctx.V = ((int)((tmp_cmp_39 ^ tmp_cmp_40) & (tmp_cmp_39 ^ tmp_res_41))) < 0;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 28u, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 48u);
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 52u, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 36u);
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 40u, ctx.R0);
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3E2Cu, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E20u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3CEEu, true);
                goto L_020B3CEE;
            }
        L_020B3E2C: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E20u, 3, true);
            // After the record loop, FUN_02059D88 is called with 0. The halfword at offset 20 of
            // its result becomes the starting cell value in R5. R0 still holds that same result
            // when it is passed on to FUN_02001D4C.
            uint tmp_mov_2 = 0u;
            ctx.N = (int)(tmp_mov_2) < 0;
            ctx.Z = tmp_mov_2 == 0;
            ctx.R0 = tmp_mov_2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02059D88u, true);
            ctx.R14 = 0x020B3E33u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3E32u);
            RecompiledFuncs.ARM9.Funcs.FUN_02059D88(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3E32u))
                return;
        L_020B3E32: ;  // return point for FUN_02059D88
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E20u, 3, true);
            ctx.R5 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 20u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02001D4Cu, true);
            ctx.R14 = 0x020B3E39u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3E38u);
            RecompiledFuncs.ARM9.Funcs.FUN_02001D4C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3E38u))
                return;
        L_020B3E38: ;  // return point for FUN_02001D4C
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E20u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E40u, 3, true);
            // R4 keeps the buffer pointer returned by FUN_02001D4C, which every grid loop
            // addresses from. FUN_01FF979C is charged a flat 2 cycles and receives R0 = the
            // starting value, R1 = the buffer and R2 = 6 << 8 = 0x600. For LSLS by 8 the carry is
            // bit 24 of the source, which is 0 for 6.
            ctx.R4 = ctx.R0;
            ctx.R2 = 0x00000006u;
            ctx.R0 = ctx.R5;
            uint tmp_add_42 = ctx.R4;
            uint tmp_add_43 = 0u;
            uint tmp_res_44 = tmp_add_42 + tmp_add_43;
            ctx.V = ((int)((tmp_add_42 ^ tmp_res_44) & (tmp_add_43 ^ tmp_res_44))) < 0;
            ctx.R1 = tmp_res_44;
            uint tmp_lsl_1 = ctx.R2 << 8;
            ctx.N = (int)(tmp_lsl_1) < 0;
            ctx.Z = tmp_lsl_1 == 0;
            ctx.C = (ctx.R2 & 0x01000000u) != 0;
            ctx.R2 = tmp_lsl_1;
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 0x020B3E47u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3E46u);
            RecompiledFuncs.ARM9.Funcs.FUN_01FF979C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3E46u))
                return;
        L_020B3E46: ;  // return point for FUN_01FF979C
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E40u, 2, true);
            // Grid 1 covers rows 2..11 and columns 0..10. Each row is 64 bytes (32 halfwords) from
            // R4 and each column 2 bytes, and R5 increments once per cell across all four grids.
            // For example, starting at 0x0100, row 2 column 0 (R4+128) gets 0x0100, column 10 gets
            // 0x010A, and row 3 column 0 gets 0x010B.
            ctx.R2 = 0x00000002u;
            ctx.R1 = 0u;
        L_020B3E4A: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E40u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B3E4Au);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B3E4Au);
            // Row head: R6 is the row's start address and R3 restarts at column 0 from R1. The
            // block is noted so events can run between rows.
            ctx.R0 = ctx.R2 << 6;
            ctx.R3 = ctx.R1;
            ctx.R6 = ctx.R4 + ctx.R0;
        L_020B3E50: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E40u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B3E50u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B3E50u);
            // Cell store: the low 16 bits of R5 go to row base + 2*column. The loop continues
            // while the column is signed-less-than 11, giving 11 cells per row.
            ctx.R0 = ctx.R3 << 1;
            NTRModern.ARM9.Memory.Write16(ctx.R6 + ctx.R0, (ushort)ctx.R5);
            ctx.R3 = ctx.R3 + 1u;
            ctx.R5 = ctx.R5 + 1u;
            uint tmp_cmp_45 = ctx.R3;
            uint tmp_cmp_46 = 0x0000000Bu;
            uint tmp_res_47 = tmp_cmp_45 - tmp_cmp_46;
            ctx.N = (int)(tmp_res_47) < 0;
            ctx.V = ((int)((tmp_cmp_45 ^ tmp_cmp_46) & (tmp_cmp_45 ^ tmp_res_47))) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3E50u, true);
                goto L_020B3E50;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E40u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E60u, 1, true);
            // The row counter advances, and grid 1 ends once the row reaches 12, after 10 rows and
            // 110 values.
            ctx.R2 = ctx.R2 + 1u;
            uint tmp_cmp_48 = ctx.R2;
            uint tmp_cmp_49 = 0x0000000Cu;
            uint tmp_res_50 = tmp_cmp_48 - tmp_cmp_49;
            ctx.N = (int)(tmp_res_50) < 0;
            ctx.V = ((int)((tmp_cmp_48 ^ tmp_cmp_49) & (tmp_cmp_48 ^ tmp_res_50))) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3E4Au, true);
                goto L_020B3E4A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E60u, 3, true);
            // Grid 2 ORs 0x1000 (1 << 12) into each value and covers rows 0..9, columns 20..30.
            // Continuing the example, its first cell at R4+40 holds 0x0100 + 110 = 0x016E, written
            // as 0x116E.
            ctx.R7 = 0x00000001u;
            ctx.R2 = 0u;
            ctx.R7 = ctx.R7 << 12;
        L_020B3E68: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E60u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B3E68u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B3E68u);
            // Row head for grid 2. R3 restarts at column 20, which is byte offset 40 within the
            // 64-byte row.
            ctx.R0 = ctx.R2 << 6;
            ctx.R3 = 0x00000014u;
            ctx.R6 = ctx.R4 + ctx.R0;
        L_020B3E6E: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E60u, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B3E6Eu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B3E6Eu);
            // Stores R5 | 0x1000 and advances both counters. The loop stops when the column
            // reaches 31, giving columns 20 through 30.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R3 << 1;
            ctx.R1 = ctx.R1 | ctx.R7;
            ctx.R3 = ctx.R3 + 1u;
            ctx.R5 = ctx.R5 + 1u;
            NTRModern.ARM9.Memory.Write16(ctx.R6 + ctx.R0, (ushort)ctx.R1);
            uint tmp_cmp_51 = ctx.R3;
            uint tmp_cmp_52 = 0x0000001Fu;
            uint tmp_res_53 = tmp_cmp_51 - tmp_cmp_52;
            ctx.N = (int)(tmp_res_53) < 0;
            ctx.V = ((int)((tmp_cmp_51 ^ tmp_cmp_52) & (tmp_cmp_51 ^ tmp_res_53))) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3E6Eu, true);
                goto L_020B3E6E;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E60u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E80u, 2, true);
            // Grid 2 ends when the row reaches 10.
            ctx.R2 = ctx.R2 + 1u;
            uint tmp_cmp_54 = ctx.R2;
            uint tmp_cmp_55 = 0x0000000Au;
            uint tmp_res_56 = tmp_cmp_54 - tmp_cmp_55;
            ctx.N = (int)(tmp_res_56) < 0;
            ctx.V = ((int)((tmp_cmp_54 ^ tmp_cmp_55) & (tmp_cmp_54 ^ tmp_res_56))) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3E68u, true);
                goto L_020B3E68;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E80u, 3, true);
            // Grid 3 ORs 0x2000 (2 << 12) into each value and covers rows 14..23, columns 0..10.
            // Its values continue 220 past the starting value.
            ctx.R7 = 0x00000002u;
            ctx.R2 = 0x0000000Eu;
            ctx.R7 = ctx.R7 << 12;
        L_020B3E8A: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E80u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B3E8Au);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B3E8Au);
            // Row head for grid 3: the row offset is 64*row from the buffer, and R3 restarts at
            // column 0.
            ctx.R0 = ctx.R2 << 6;
            ctx.R3 = 0u;
            ctx.R6 = ctx.R4 + ctx.R0;
        L_020B3E90: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3E80u, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B3E90u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B3E90u);
            // Stores R5 | 0x2000. The loop stops when the column reaches 11.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R3 << 1;
            ctx.R1 = ctx.R1 | ctx.R7;
            ctx.R3 = ctx.R3 + 1u;
            ctx.R5 = ctx.R5 + 1u;
            NTRModern.ARM9.Memory.Write16(ctx.R6 + ctx.R0, (ushort)ctx.R1);
            uint tmp_cmp_57 = ctx.R3;
            uint tmp_cmp_58 = 0x0000000Bu;
            uint tmp_res_59 = tmp_cmp_57 - tmp_cmp_58;
            ctx.N = (int)(tmp_res_59) < 0;
            ctx.V = ((int)((tmp_cmp_57 ^ tmp_cmp_58) & (tmp_cmp_57 ^ tmp_res_59))) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3E90u, true);
                goto L_020B3E90;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3EA0u, 3, true);
            // Grid 3 ends when the row reaches 24, after 10 rows.
            ctx.R2 = ctx.R2 + 1u;
            uint tmp_cmp_60 = ctx.R2;
            uint tmp_cmp_61 = 0x00000018u;
            uint tmp_res_62 = tmp_cmp_60 - tmp_cmp_61;
            ctx.N = (int)(tmp_res_62) < 0;
            ctx.V = ((int)((tmp_cmp_60 ^ tmp_cmp_61) & (tmp_cmp_60 ^ tmp_res_62))) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3E8Au, true);
                goto L_020B3E8A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3EA0u, 2, true);
            // Grid 4 uses 12 << 10, which equals 0x3000 (the same form as 3 << 12), and covers
            // rows 12..21, columns 20..30. After it, R5 has advanced 440 in total.
            ctx.R2 = 0x0000000Cu;
            ctx.R7 = ctx.R2 << 10;
        L_020B3EAA: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3EA0u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B3EAAu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B3EAAu);
            // Row head for grid 4. R3 restarts at column 20, matching grid 2's column range.
            ctx.R0 = ctx.R2 << 6;
            ctx.R3 = 0x00000014u;
            ctx.R6 = ctx.R4 + ctx.R0;
        L_020B3EB0: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3EA0u, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B3EB0u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B3EB0u);
            // Stores R5 | 0x3000. The loop stops when the column reaches 31.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R3 << 1;
            ctx.R1 = ctx.R1 | ctx.R7;
            ctx.R3 = ctx.R3 + 1u;
            ctx.R5 = ctx.R5 + 1u;
            NTRModern.ARM9.Memory.Write16(ctx.R6 + ctx.R0, (ushort)ctx.R1);
            uint tmp_cmp_63 = ctx.R3;
            uint tmp_cmp_64 = 0x0000001Fu;
            uint tmp_res_65 = tmp_cmp_63 - tmp_cmp_64;
            ctx.N = (int)(tmp_res_65) < 0;
            ctx.V = ((int)((tmp_cmp_63 ^ tmp_cmp_64) & (tmp_cmp_63 ^ tmp_res_65))) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3EB0u, true);
                goto L_020B3EB0;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3EC0u, 3, true);
            // Grid 4 ends when the row reaches 22.
            ctx.R2 = ctx.R2 + 1u;
            uint tmp_cmp_66 = ctx.R2;
            uint tmp_cmp_67 = 0x00000016u;
            uint tmp_res_68 = tmp_cmp_66 - tmp_cmp_67;
            ctx.N = (int)(tmp_res_68) < 0;
            ctx.C = tmp_cmp_66 >= tmp_cmp_67;
            ctx.V = ((int)((tmp_cmp_66 ^ tmp_cmp_67) & (tmp_cmp_66 ^ tmp_res_68))) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3EAAu, true);
                goto L_020B3EAA;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3EC0u, 4, true);
            // R6 = 1 here is read later as the shift source for a 0x200 size argument.
            // FUN_02059D88 is called again, now with 1, and its result is kept in R5 for the
            // halfword at offset 20 and the word at offset 8.
            ctx.R0 = 0x00000001u;
            uint tmp_58 = 0x00000001u;
            ctx.N = (int)(tmp_58) < 0;
            ctx.Z = tmp_58 == 0;
            ctx.R6 = tmp_58;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02059D88u, true);
            ctx.R14 = 0x020B3ECFu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3ECEu);
            RecompiledFuncs.ARM9.Funcs.FUN_02059D88(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3ECEu))
                return;
        L_020B3ECE: ;  // return point for FUN_02059D88
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3EC0u, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3FACu);
            // R7 = 0x0210B3AC is passed as R1 to three set-up calls in a row: FUN_0205860C on
            // SP+0x48, FUN_02058088 on SP+0x3C, and FUN_020B3FC8 on SP+0x30. R4 keeps SP+0x48 for
            // the later FUN_020586E0 call.
            ctx.R7 = 0x0210B3ACu;
            ctx.R4 = ctx.R13 + 0x48u;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R4;
            uint tmp_add_69 = ctx.R7;
            uint tmp_add_70 = 0u;
            uint tmp_res_71 = tmp_add_69 + tmp_add_70;
            ctx.N = (int)(tmp_res_71) < 0;
            ctx.Z = tmp_res_71 == 0;
            ctx.C = tmp_res_71 < tmp_add_69;
            ctx.V = ((int)((tmp_add_69 ^ tmp_res_71) & (tmp_add_70 ^ tmp_res_71))) < 0;
            ctx.R1 = tmp_res_71;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205860Cu, true);
            ctx.R14 = 0x020B3EDDu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3EDCu);
            RecompiledFuncs.ARM9.Funcs.FUN_0205860C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3EDCu))
                return;
        L_020B3EDC: ;  // return point for FUN_0205860C
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3EC0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3EE0u, 2, true);
            ctx.R0 = ctx.R13 + 0x3Cu;
            uint tmp_add_72 = ctx.R7;
            uint tmp_add_73 = 0u;
            uint tmp_res_74 = tmp_add_72 + tmp_add_73;
            ctx.N = (int)(tmp_res_74) < 0;
            ctx.Z = tmp_res_74 == 0;
            ctx.C = tmp_res_74 < tmp_add_72;
            ctx.V = ((int)((tmp_add_72 ^ tmp_res_74) & (tmp_add_73 ^ tmp_res_74))) < 0;
            ctx.R1 = tmp_res_74;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02058088u, true);
            ctx.R14 = 0x020B3EE5u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3EE4u);
            RecompiledFuncs.ARM9.Funcs.FUN_02058088(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3EE4u))
                return;
        L_020B3EE4: ;  // return point for FUN_02058088
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3EE0u, 4, true);
            ctx.R0 = ctx.R13 + 0x30u;
            uint tmp_add_75 = ctx.R7;
            uint tmp_add_76 = 0u;
            uint tmp_res_77 = tmp_add_75 + tmp_add_76;
            ctx.N = (int)(tmp_res_77) < 0;
            ctx.Z = tmp_res_77 == 0;
            ctx.C = tmp_res_77 < tmp_add_75;
            ctx.V = ((int)((tmp_add_75 ^ tmp_res_77) & (tmp_add_76 ^ tmp_res_77))) < 0;
            ctx.R1 = tmp_res_77;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3FC8u, true);
            ctx.R14 = 0x020B3EEDu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3EECu);
            RecompiledFuncs.ARM9.Funcs.FUN_020B3FC8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3EECu))
                return;
        L_020B3EEC: ;  // return point for FUN_020B3FC8
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3EE0u, 4, true);
            // FUN_020B4088 receives the SP+0x30 local and the offset-20 halfword of the
            // FUN_02059D88(1) result.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 20u);
            ctx.R0 = ctx.R13 + 0x30u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B4088u, true);
            ctx.R14 = 0x020B3EF5u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3EF4u);
            RecompiledFuncs.ARM9.Funcs.FUN_020B4088(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3EF4u))
                return;
        L_020B3EF4: ;  // return point for FUN_020B4088
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3EE0u, 4, true);
            // FUN_020586E0 receives the SP+0x48 local and the word at offset 8 of the same result.
            // Its R0 return value is passed straight into FUN_020028B0 with no change.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
            uint tmp_add_78 = ctx.R4;
            uint tmp_add_79 = 0u;
            uint tmp_res_80 = tmp_add_78 + tmp_add_79;
            ctx.N = (int)(tmp_res_80) < 0;
            ctx.Z = tmp_res_80 == 0;
            ctx.C = tmp_res_80 < tmp_add_78;
            ctx.V = ((int)((tmp_add_78 ^ tmp_res_80) & (tmp_add_79 ^ tmp_res_80))) < 0;
            ctx.R0 = tmp_res_80;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020586E0u, true);
            ctx.R14 = 0x020B3EFDu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3EFCu);
            RecompiledFuncs.ARM9.Funcs.FUN_020586E0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3EFCu))
                return;
        L_020B3EFC: ;  // return point for FUN_020586E0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3EE0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020028B0u, true);
            ctx.R14 = 0x020B3F01u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3F00u);
            RecompiledFuncs.ARM9.Funcs.FUN_020028B0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3F00u))
                return;
        L_020B3F00: ;  // return point for FUN_020028B0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F00u, 7, true);
            // R4 keeps FUN_020028B0's result for FUN_020027D0. R0 becomes the word 12 bytes into
            // the structure pointed to by frame offset 68. R2 = 1 << 9 = 512, and for LSLS by 9
            // the carry is bit 23 of R6, which is 0. FUN_01FF97E4 is charged a flat 2 cycles.
            uint tmp_add_81 = ctx.R0;
            uint tmp_add_82 = 0u;
            uint tmp_res_83 = tmp_add_81 + tmp_add_82;
            ctx.V = ((int)((tmp_add_81 ^ tmp_res_83) & (tmp_add_82 ^ tmp_res_83))) < 0;
            ctx.R4 = tmp_res_83;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 68u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3FB0u);
            ctx.R1 = 0x0689A000u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12u);
            uint tmp_lsl_84 = ctx.R6 << 9;
            ctx.N = (int)(tmp_lsl_84) < 0;
            ctx.Z = tmp_lsl_84 == 0;
            ctx.C = (ctx.R6 & 0x00800000u) != 0;
            ctx.R2 = tmp_lsl_84;
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 0x020B3F0Fu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3F0Eu);
            RecompiledFuncs.ARM9.Funcs.FUN_01FF97E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3F0Eu))
                return;
        L_020B3F0E: ;  // return point for FUN_01FF97E4
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F00u, 3, true);
            // FUN_020027D0 gets the value returned earlier by FUN_020028B0, which was held in R4
            // across the FUN_01FF97E4 call.
            uint tmp_add_85 = ctx.R4;
            uint tmp_add_86 = 0u;
            uint tmp_res_87 = tmp_add_85 + tmp_add_86;
            ctx.N = (int)(tmp_res_87) < 0;
            ctx.Z = tmp_res_87 == 0;
            ctx.C = tmp_res_87 < tmp_add_85;
            ctx.V = ((int)((tmp_add_85 ^ tmp_res_87) & (tmp_add_86 ^ tmp_res_87))) < 0;
            ctx.R0 = tmp_res_87;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020027D0u, true);
            ctx.R14 = 0x020B3F15u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3F14u);
            RecompiledFuncs.ARM9.Funcs.FUN_020027D0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3F14u))
                return;
        L_020B3F14: ;  // return point for FUN_020027D0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F00u, 3, true);
            // Final pass over the four argument records: R4 = 0..3, stride R6 = 56, and R7 = 0 as
            // the default second argument. Each pass rereads the offset-20 halfword into R2 and
            // calls FUN_020B3BE8 with R0 = the record index.
            ctx.R4 = 0u;
            ctx.R7 = ctx.R4;
            ctx.R6 = 0x00000038u;
        L_020B3F1A: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F00u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F20u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B3F1Au);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B3F1Au);
            ctx.R1 = ctx.R4;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            uint tmp_mul_88 = ctx.R6 * ctx.R1;
            ctx.R1 = tmp_mul_88;
            // Bit 0 of the record's first halfword picks R1. When it is set, R1 is the word at
            // frame offset 56 (8 bytes into the SP+0x30 local) plus 12. When it is clear, R1 is 0.
            // For example, a halfword of 0x0001 for record 2 passes that word + 12 with R0 = 2.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 20u);
            ctx.R0 = ctx.R0 << 31;
            uint tmp6 = ctx.R0 >> 31;
            ctx.Z = tmp6 == 0;
            ctx.R0 = tmp6;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3F30u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F20u, 3, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 56u);
                ctx.R1 = ctx.R1 + 0xCu;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3F32u, true);
                goto L_020B3F32;
            }
        L_020B3F30: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F20u, 1, true);
            ctx.R1 = ctx.R7;
        L_020B3F32: ;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F20u, 3, true);
            uint tmp_add_89 = ctx.R4;
            uint tmp_add_90 = 0u;
            uint tmp_res_91 = tmp_add_89 + tmp_add_90;
            ctx.N = (int)(tmp_res_91) < 0;
            ctx.Z = tmp_res_91 == 0;
            ctx.C = tmp_res_91 < tmp_add_89;
            ctx.V = ((int)((tmp_add_89 ^ tmp_res_91) & (tmp_add_90 ^ tmp_res_91))) < 0;
            ctx.R0 = tmp_res_91;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3BE8u, true);
            ctx.R14 = 0x020B3F39u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3F38u);
            RecompiledFuncs.ARM9.Funcs.FUN_020B3BE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3F38u))
                return;
        L_020B3F38: ;  // return point for FUN_020B3BE8
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F20u, 3, true);
            // The record index advances, and the loop repeats while it is signed-less-than 4.
            ctx.R4 = ctx.R4 + 1u;
            uint tmp_cmp_92 = ctx.R4;
            uint tmp_cmp_93 = 0x00000004u;
            uint tmp_res_94 = tmp_cmp_92 - tmp_cmp_93;
            ctx.N = (int)(tmp_res_94) < 0;
            ctx.Z = tmp_res_94 == 0;
            ctx.C = tmp_cmp_92 >= tmp_cmp_93;
            ctx.V = ((int)((tmp_cmp_92 ^ tmp_cmp_93) & (tmp_cmp_92 ^ tmp_res_94))) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B3F1Au, true);
                goto L_020B3F1A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F20u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F40u, 2, true);
            // Closing sequence: each of the SP+0x30, SP+0x3C and SP+0x48 locals is passed to its
            // last call here, FUN_0205A5CC, FUN_02026730 and FUN_0202674C respectively. Moving
            // these earlier would run them before the grid and record steps that still use these
            // locals.
            ctx.R0 = ctx.R13 + 0x30u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205A5CCu, true);
            ctx.R14 = 0x020B3F45u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3F44u);
            RecompiledFuncs.ARM9.Funcs.FUN_0205A5CC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3F44u))
                return;
        L_020B3F44: ;  // return point for FUN_0205A5CC
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F40u, 3, true);
            ctx.R0 = ctx.R13 + 0x3Cu;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026730u, true);
            ctx.R14 = 0x020B3F4Bu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3F4Au);
            RecompiledFuncs.ARM9.Funcs.FUN_02026730(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3F4Au))
                return;
        L_020B3F4A: ;  // return point for FUN_02026730
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F40u, 3, true);
            ctx.R0 = ctx.R13 + 0x48u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202674Cu, true);
            ctx.R14 = 0x020B3F51u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3F50u);
            RecompiledFuncs.ARM9.Funcs.FUN_0202674C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3F50u))
                return;
        L_020B3F50: ;  // return point for FUN_0202674C
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F40u, 4, true);
            // FUN_020B40C0 receives the saved argument pointer with R1 = 0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            uint tmp7 = 0u;
            ctx.N = (int)(tmp7) < 0;
            ctx.Z = tmp7 == 0;
            ctx.R1 = tmp7;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B40C0u, true);
            ctx.R14 = 0x020B3F59u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3F58u);
            RecompiledFuncs.ARM9.Funcs.FUN_020B40C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3F58u))
                return;
        L_020B3F58: ;  // return point for FUN_020B40C0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F40u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F60u, 1, true);
            // FUN_020247D8 receives 0x021A802C, the same address given to FUN_0202489C at the
            // start, with R1 = 1 and R2 = 0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020B3F7Cu);
            ctx.R0 = 0x021A802Cu;
            ctx.R1 = 0x00000001u;
            uint tmp8 = 0u;
            ctx.N = (int)(tmp8) < 0;
            ctx.Z = tmp8 == 0;
            ctx.R2 = tmp8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020247D8u, true);
            ctx.R14 = 0x020B3F63u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3F62u);
            RecompiledFuncs.ARM9.Funcs.FUN_020247D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3F62u))
                return;
        L_020B3F62: ;  // return point for FUN_020247D8
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F60u, 3, true);
            // The SP+0x54 and SP+0x60 locals get their final calls, FUN_020B4A68 and then
            // FUN_02026730. These are the last uses of the frame before it is released.
            ctx.R0 = ctx.R13 + 0x54u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B4A68u, true);
            ctx.R14 = 0x020B3F69u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3F68u);
            RecompiledFuncs.ARM9.Funcs.FUN_020B4A68(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3F68u))
                return;
        L_020B3F68: ;  // return point for FUN_020B4A68
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F60u, 3, true);
            ctx.R0 = ctx.R13 + 0x60u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026730u, true);
            ctx.R14 = 0x020B3F6Fu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3F6Eu);
            RecompiledFuncs.ARM9.Funcs.FUN_02026730(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3F6Eu))
                return;
        L_020B3F6E: ;  // return point for FUN_02026730
            // Releases the frame and pops the five words pushed at entry. With entry SP = 0x1000,
            // SP is 0x0F80 before this, 0x0FEC after adding 0x6C, and 0x1000 after the final +20.
            // The return word is kept only in a temporary.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020B3F60u, 2, true);
            ctx.R13 = ctx.R13 + 0x6Cu;
            uint tmp_28a = ctx.R13;
            uint tmp_29a = tmp_28a;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(tmp_29a);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(tmp_29a + 4u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(tmp_29a + 8u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(tmp_29a + 12u);
            uint tmp_9a = NTRModern.ARM9.Memory.Read32(tmp_29a + 16u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp_29a, 5, false);
            ctx.R13 = tmp_28a + 20u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_9a, (tmp_9a & 1u) != 0);
            // A return word matching the caller's R14 (bit 0 ignored) falls through to the state
            // update below. Anything else is first matched against the routine's branch targets
            // and loop heads, and a match continues the body at that label.
            if ((tmp_9a & 0xFFFFFFFEu) != loc_R14)
            {
                uint tmp_7a = tmp_9a & 0xFFFFFFFEu;
                switch (tmp_7a) {
                    case 0x020B3CC6u: goto L_020B3CC6;
                    case 0x020B3CEEu: goto L_020B3CEE;
                    case 0x020B3DAAu: goto L_020B3DAA;
                    case 0x020B3DCAu: goto L_020B3DCA;
                    case 0x020B3DDCu: goto L_020B3DDC;
                    case 0x020B3E0Au: goto L_020B3E0A;
                    case 0x020B3E2Cu: goto L_020B3E2C;
                    case 0x020B3E4Au: goto L_020B3E4A;
                    case 0x020B3E50u: goto L_020B3E50;
                    case 0x020B3E68u: goto L_020B3E68;
                    case 0x020B3E6Eu: goto L_020B3E6E;
                    case 0x020B3E8Au: goto L_020B3E8A;
                    case 0x020B3E90u: goto L_020B3E90;
                    case 0x020B3EAAu: goto L_020B3EAA;
                    case 0x020B3EB0u: goto L_020B3EB0;
                    case 0x020B3F1Au: goto L_020B3F1A;
                    case 0x020B3F30u: goto L_020B3F30;
                    case 0x020B3F32u: goto L_020B3F32;
                }
                // Unmatched targets inside this routine's span, 0x020B3CAA up to 0x020B3FB4, raise
                // JumpError. For example, 0x020B3D00 gives 0x56, which is below 0x30A, so it
                // throws. 0x02000000 wraps the unsigned subtraction to a huge value, so it goes to
                // IndirectJump instead.
                if (tmp_7a - 0x020B3CAAu < 0x30Au) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B3CA8", 0x020B3F70u, tmp_9a);
                // R14 is captured before IndirectJump runs, so TailJump receives the R14 value
                // from before the jump together with the caller's return address.
                uint jalr_t0 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_9a);
                LibRecomp.ARM9.Recomp.TailJump(ctx, jalr_t0, loc_R14);
            }
            // Clears CPSR bit 5 and sets it from bit 0 of the return address, following the ARM
            // rule that an odd return address continues in Thumb state.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (tmp_9a & 1u) << 5, 255);
        }
    }
}
