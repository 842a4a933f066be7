/*
 * Emulates the Thumb routine at 0x020033E8 on the shared register context. It keeps its r0
 * argument in r5 and calls a fixed chain of routines, most of which receive that argument, or a
 * pointer 0x9C bytes into it, in r0. The r0 result of the first call is held in r4 and handed to
 * FUN_02004998 near the end. Two calls are conditional: FUN_020033A4 runs only when the word at
 * 0x02113A84+0x20 equals the argument, and FUN_02003058 runs only when the word at argument+0x78
 * is nonzero. The routine also stores 2 at argument+0x64, the value FUN_02003450 tests for. Every
 * call-return address is a label, so a pending resume can jump straight past earlier steps.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original {
        // FUN_020033E8
        public static void FUN_020033E8(RecompContext ctx) {
            Recomp.NoteEntry(0x020033E8u);
            // Caller's return address from lr with the Thumb bit cleared; the final POP compares
            // the popped PC against it to tell a plain return from a redirected one.
            uint __callReturnPC = ctx.R14 & 0xFFFFFFFEu;
            // Each call-return address is offered in turn. Once TakePendingResume claims one,
            // control jumps to the label after that call and skips the prologue, the PUSH and all
            // earlier work, so the frame and r4/r5 are taken from the context as it stands.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020033F0u)) goto L_020033F0;
                if (Recomp.TakePendingResume(0x020033FEu)) goto L_020033FE;
                if (Recomp.TakePendingResume(0x02003402u)) goto L_02003402;
                if (Recomp.TakePendingResume(0x02003408u)) goto L_02003408;
                if (Recomp.TakePendingResume(0x0200340Eu)) goto L_0200340E;
                if (Recomp.TakePendingResume(0x0200341Au)) goto L_0200341A;
                if (Recomp.TakePendingResume(0x02003420u)) goto L_02003420;
                if (Recomp.TakePendingResume(0x0200342Cu)) goto L_0200342C;
                if (Recomp.TakePendingResume(0x02003430u)) goto L_02003430;
                if (Recomp.TakePendingResume(0x02003436u)) goto L_02003436;
                if (Recomp.TakePendingResume(0x0200343Au)) goto L_0200343A;
            }

            // 020033E8 (thumb)
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020033E0u,4,true);
            Recomp.NoteBlock(ctx, 0x020033E8u);
            // Pending scheduler events run once the cycle count reaches the next event time,
            // before any instruction of the block executes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020033E8u); }

            // 020033E8 | B5 38 | PUSH {r3,r4,r5,lr}
            {
                // Full-descending store: r3, r4, r5 and lr go to sp-16, sp-12, sp-8 and sp-4 in
                // ascending register order, then sp drops by 16. For example, sp 0x1000 leaves r3
                // at 0xFF0, lr at 0xFFC and sp at 0xFF0. SequentialSaving takes back part of the
                // charge for the four consecutive writes.
                uint __sp_pushFrom = ctx.R13;
                Memory.Write32(__sp_pushFrom + 0xFFFFFFF0u, ctx.R3);
                Memory.Write32(__sp_pushFrom + 0xFFFFFFF4u, ctx.R4);
                Memory.Write32(__sp_pushFrom + 0xFFFFFFF8u, ctx.R5);
                Memory.Write32(__sp_pushFrom + 0xFFFFFFFCu, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_pushFrom + 0xFFFFFFF0u,4,true);
                ctx.R13 = __sp_pushFrom + 0xFFFFFFF0u;
            }
            // 020033EA | 1C05 | ADDS r5,r0,#0
            ctx.R5 = (uint)((ulong)(uint)ctx.R0 + 0u) & 0xFFFFFFFFu;
            // Flags for an add of zero: N and Z follow the copied value. C is always false because
            // the sum never falls below R0, and V is always false because R5 equals R0, which
            // makes the XOR term zero.
            ctx.N = (int)(uint)ctx.R5 < 0;
            ctx.Z = (uint)ctx.R5 == 0;
            ctx.C = (ulong)(uint)ctx.R5 < (ulong)(uint)ctx.R0;
            ctx.V = (int)(((uint)ctx.R0 ^ (uint)ctx.R5) & (0u ^ (uint)ctx.R5)) < 0;
            // 020033EC | F001 EACA | BLX FUN_02004984
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984u,false);
            // The return address 0x020033F1 has bit 0 set to mark a Thumb return. The active-call
            // stack records the even address 0x020033F0, which is also the resume key checked
            // below. JumpCycles gets false because BLX to an immediate target switches to ARM
            // state.
            ctx.R14 = 0x020033F1u;
            Recomp.PushActiveCall(0x020033F0u);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // If the callee left the runtime unwinding, execution continues here only when
            // TryResumeAt accepts this return address. Otherwise the function returns at once and
            // none of the later calls run. The same guard follows every call below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020033F0u)) {
                return;
            }
        L_020033F0:
            // 020033F0 | 1C04 | ADDS r4,r0,#0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020033E0u,5,true);
            // r4 keeps the first call's r0 result across all later calls until it is passed to
            // FUN_02004998; the PUSH saved the caller's r4, so the POP restores it.
            ctx.R4 = ctx.R0;
            // 020033F2 | 4812 | LDR r0,[DAT_0200343C]                        = 02113A84h
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200343Cu);
            // The literal read is charged as a word load, and the value it yields is used as a
            // base address; the next load reads the word 0x20 bytes past it.
            ctx.R0 = 0x02113A84u;
            // 020033F4 | 6A00 | LDR r0,[r0, #0x20]
            ctx.R0 = Loads.Word((uint)((uint)ctx.R0 + 0x20u));
            // 020033F6 | 42A8 | CMP r0,r5
            {
                // CMP subtracts without storing. Z set means the loaded word equals the argument
                // in r5, and only then does the branch fall through to call FUN_020033A4.
                uint __lhs = (uint)ctx.R0;
                uint __rhs = (uint)ctx.R5;
                uint __res = (uint)((ulong)__lhs - (ulong)__rhs);
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __res)) < 0;
            }
            // 020033F8 | D101 | BNE 020033FEh
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020033FEu,true);
            } else {
                // 020033FA | F7FF FFD3 | BL FUN_020033A4
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020033E0u,2,true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020033A4u,true);
                ctx.R14 = 0x020033FFu;
                Recomp.PushActiveCall(0x020033FEu);
                Funcs.FUN_020033A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020033FEu)) {
                    return;
                }
            }
        L_020033FE:
            // 020033FE | F000 F91D | BL FUN_0200363C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020033E0u,1,true) + CPUTiming.FetchCycles(0x02003400u,1,true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200363Cu,true);
            // FUN_0200363C receives in r0 either the word loaded from 0x02113A84+0x20 or, when
            // FUN_020033A4 ran, whatever that call returned.
            ctx.R14 = 0x02003403u;
            Recomp.PushActiveCall(0x02003402u);
            Funcs.FUN_0200363C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003402u)) {
                return;
            }
        L_02003402:
            // 02003402 | 1C28 | ADDS r0,r5,#0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003400u,3,true);
            // r0 is reset from r5 before each of the next calls because a callee's result comes
            // back in r0 and would otherwise be passed on in place of the argument.
            ctx.R0 = (uint)((ulong)(uint)ctx.R5 + 0u) & 0xFFFFFFFFu;
            ctx.N = (int)(uint)ctx.R0 < 0;
            ctx.Z = (uint)ctx.R0 == 0;
            ctx.C = (ulong)(uint)ctx.R0 < (ulong)(uint)ctx.R5;
            ctx.V = (int)(((uint)ctx.R5 ^ (uint)ctx.R0) & (0u ^ (uint)ctx.R0)) < 0;
            // 02003404 | F000 FAC4 | BL FUN_02003990
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003990u,true);
            ctx.R14 = 0x02003409u;
            Recomp.PushActiveCall(0x02003408u);
            Funcs.FUN_02003990(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003408u)) {
                return;
            }
        L_02003408:
            // 02003408 | 1C28 | ADDS r0,r5,#0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003400u,3,true);
            ctx.R0 = (uint)((ulong)(uint)ctx.R5 + 0u) & 0xFFFFFFFFu;
            ctx.N = (int)(uint)ctx.R0 < 0;
            ctx.Z = (uint)ctx.R0 == 0;
            ctx.C = (ulong)(uint)ctx.R0 < (ulong)(uint)ctx.R5;
            ctx.V = (int)(((uint)ctx.R5 ^ (uint)ctx.R0) & (0u ^ (uint)ctx.R0)) < 0;
            // 0200340A | F000 F819 | BL FUN_02003440
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003440u,true);
            ctx.R14 = 0x0200340Fu;
            Recomp.PushActiveCall(0x0200340Eu);
            Funcs.FUN_02003440(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200340Eu)) {
                return;
            }
        L_0200340E:
            // 0200340E | 6FA8 | LDR r0,[r5, #0x78]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003400u,3,true);
            // Loads the word at argument+0x78. Zero skips FUN_02003058; a nonzero word is passed
            // in r0, with the argument in r1.
            ctx.R0 = Loads.Word((uint)((uint)ctx.R5 + 0x78u));
            // 02003410 | 2800 | CMP r0,#0x0
            {
                uint __lhs = (uint)ctx.R0;
                uint __rhs = 0u;
                uint __res = (uint)((ulong)__lhs - (ulong)__rhs);
                // Only Z is updated here; N, C and V keep the values from the preceding ADDS.
                ctx.Z = __res == 0;
            }
            // 02003412 | D002 | BEQ 0200341Ah
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200341Au,true);
            } else {
                // 02003414 | 1C29 | ADDS r1,r5,#0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02003400u,3,true);
                ctx.R1 = (uint)((ulong)(uint)ctx.R5 + 0u) & 0xFFFFFFFFu;
                ctx.N = (int)(uint)ctx.R1 < 0;
                ctx.Z = (uint)ctx.R1 == 0;
                ctx.C = (ulong)(uint)ctx.R1 < (ulong)(uint)ctx.R5;
                ctx.V = (int)(((uint)ctx.R5 ^ (uint)ctx.R1) & (0u ^ (uint)ctx.R1)) < 0;
                // 02003416 | F7FF FE1F | BL FUN_02003058
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003058u,true);
                ctx.R14 = 0x0200341Bu;
                Recomp.PushActiveCall(0x0200341Au);
                Funcs.FUN_02003058(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200341Au)) {
                    return;
                }
            }
        L_0200341A:
            // 0200341A | 1C28 | ADDS r0,r5,#0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003400u,3,true);
            ctx.R0 = (uint)((ulong)(uint)ctx.R5 + 0u) & 0xFFFFFFFFu;
            ctx.N = (int)(uint)ctx.R0 < 0;
            ctx.Z = (uint)ctx.R0 == 0;
            ctx.C = (ulong)(uint)ctx.R0 < (ulong)(uint)ctx.R5;
            ctx.V = (int)(((uint)ctx.R5 ^ (uint)ctx.R0) & (0u ^ (uint)ctx.R0)) < 0;
            // 0200341C | F7FF FE66 | BL FUN_020030EC
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020030ECu,true);
            ctx.R14 = 0x02003421u;
            Recomp.PushActiveCall(0x02003420u);
            Funcs.FUN_020030EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003420u)) {
                return;
            }
        L_02003420:
            // 02003420 | 2002 | MOVS r0,#0x2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003420u,6,true);
            // Stores 2 at argument+0x64, the value for which FUN_02003450 returns 1. r5 then moves
            // 0x9C (156) bytes forward, so FUN_02003494 receives argument+0x9C; for example,
            // argument 0x02100000 gives 0x0210009C.
            ctx.R0 = 2u;
            // 02003422 | 6668 | STR r0,[r5, #0x64]
            Memory.Write32(ctx.R5 + 0x64u, ctx.R0);
            // 02003424 | 359C | ADDS r5,#0x9c
            ctx.R5 = (uint)((ulong)(uint)ctx.R5 + 156u) & 0xFFFFFFFFu;
            // 02003426 | 1C28 | ADDS r0,r5,#0
            ctx.R0 = (uint)((ulong)(uint)ctx.R5 + 0u) & 0xFFFFFFFFu;
            ctx.N = (int)(uint)ctx.R0 < 0;
            ctx.Z = (uint)ctx.R0 == 0;
            ctx.C = (ulong)(uint)ctx.R0 < (ulong)(uint)ctx.R5;
            ctx.V = (int)(((uint)ctx.R5 ^ (uint)ctx.R0) & (0u ^ (uint)ctx.R0)) < 0;
            // 02003428 | F000 F834 | BL FUN_02003494
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003494u,true);
            ctx.R14 = 0x0200342Du;
            Recomp.PushActiveCall(0x0200342Cu);
            Funcs.FUN_02003494(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200342Cu)) {
                return;
            }
        L_0200342C:
            // 0200342C | F000 F918 | BL FUN_02003660
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003420u,2,true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003660u,true);
            // FUN_02003660 gets whatever FUN_02003494 returned in r0, since r0 is not reloaded in
            // between.
            ctx.R14 = 0x02003431u;
            Recomp.PushActiveCall(0x02003430u);
            Funcs.FUN_02003660(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003430u)) {
                return;
            }
        L_02003430:
            // 02003430 | 1C20 | ADDS r0,r4,#0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003420u,3,true);
            // Passes the result saved in r4 from FUN_02004984 to FUN_02004998, another BLX into
            // ARM code.
            ctx.R0 = (uint)((ulong)(uint)ctx.R4 + 0u) & 0xFFFFFFFFu;
            ctx.N = (int)(uint)ctx.R0 < 0;
            ctx.Z = (uint)ctx.R0 == 0;
            ctx.C = (ulong)(uint)ctx.R0 < (ulong)(uint)ctx.R4;
            ctx.V = (int)(((uint)ctx.R4 ^ (uint)ctx.R0) & (0u ^ (uint)ctx.R0)) < 0;
            // 02003432 | F001 EAB2 | BLX FUN_02004998
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u,false);
            ctx.R14 = 0x02003437u;
            Recomp.PushActiveCall(0x02003436u);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003436u)) {
                return;
            }
        L_02003436:
            // 02003436 | F000 F86B | BL FUN_02003510
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003420u,2,true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003510u,true);
            ctx.R14 = 0x0200343Bu;
            Recomp.PushActiveCall(0x0200343Au);
            Funcs.FUN_02003510(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200343Au)) {
                return;
            }
        L_0200343A:
            // 0200343A | BD38 | POP {r3,r4,r5,pc}
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02003420u,1,true);
            uint __popPC;
            {
                uint __sp_popFrom = ctx.R13;
                // Reads back the four slots written by the PUSH: r3, r4 and r5, then the saved lr
                // as the new PC. sp is raised by 16 to its value at entry.
                ctx.R3 = Memory.Read32(__sp_popFrom);
                ctx.R4 = Memory.Read32(__sp_popFrom + 4u);
                ctx.R5 = Memory.Read32(__sp_popFrom + 8u);
                __popPC = Memory.Read32(__sp_popFrom + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_popFrom,4,false);
                ctx.R13 = __sp_popFrom + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__popPC, (__popPC & 1u) != 0u);
                // A popped PC equal to the entry return address is a normal return. Otherwise the
                // two call-return labels are followed directly, and any other target inside
                // 0x020033EA–0x0200343F throws. For example, 0x02003401 clears to 0x02003400,
                // which is 0x16 = 22, below the limit of 86. Targets outside the range go through
                // IndirectJump and then TailJump. A target below 0x020033EA wraps to a huge
                // unsigned difference and so counts as outside.
                if ((__popPC & 0xFFFFFFFEu) != __callReturnPC) {
                    switch (__popPC & 0xFFFFFFFEu) {
                        case 0x020033FEu: goto L_020033FE;
                        case 0x0200341Au: goto L_0200341A;
                    }
                    if ((__popPC & 0xFFFFFFFEu) - 0x020033EAu < 86u) {
                        throw Recomp.JumpError("FUN_020033E8", 0x0200343Au, __popPC);
                    }
                    uint __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __popPC);
                    Recomp.TailJump(ctx, __lr, __callReturnPC);
                }
            }
            // Sets or clears the CPSR Thumb bit (bit 5) from bit 0 of the popped PC, so a return
            // to ARM code leaves T clear.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__popPC & 1u) << 5), 0xFF);
        }
    }
}
