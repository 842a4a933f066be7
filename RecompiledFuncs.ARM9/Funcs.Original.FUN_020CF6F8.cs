/*
 * Switches an object, whose address arrives in R0, to a new state given in R1, where the object's
 * current state is the word at offset 0x8C. If the state is unchanged, the method returns at once.
 * Otherwise a new state of 0 to 5 is looked up in a halfword jump table that picks one of six call
 * sequences built from FUN_02059C6C, FUN_020CF9D4, FUN_020CFA40, FUN_020CFA84 and FUN_020599E8; a
 * larger value skips them all. Afterwards, if the old state was 2, 4 or 5, FUN_0205815C is called,
 * and then the new state is stored. R4 and R5 carry the object and the new state through every
 * call, while cycle counting, scheduler events and resume-after-unwind bookkeeping run alongside
 * the emulated Thumb code.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 020CF6F8 - FUN_020CF6F8
            public static void FUN_020CF6F8(RecompContext ctx) {
            Recomp.NoteEntry(0x020CF6F8u);
            // R14 holds the caller's return address with bit 0 marking Thumb state. Clearing that
            // bit gives the plain address that the final POP compares against to recognise an
            // ordinary return.
            uint returnAddress = ctx.R14 & ~1u;
            // Each listed address is a label in this method. The first one TakePendingResume
            // accepts decides where execution continues; if none is accepted, the method runs from
            // the top.
            if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x020CF722u)) goto label_0x020CF722;
            if (Recomp.TakePendingResume(0x020CF728u)) goto label_0x020CF728;
            if (Recomp.TakePendingResume(0x020CF72Eu)) goto label_0x020CF72E;
            if (Recomp.TakePendingResume(0x020CF734u)) goto label_0x020CF734;
            if (Recomp.TakePendingResume(0x020CF73Cu)) goto label_0x020CF73C;
            if (Recomp.TakePendingResume(0x020CF744u)) goto label_0x020CF744;
            if (Recomp.TakePendingResume(0x020CF748u)) goto label_0x020CF748;
            if (Recomp.TakePendingResume(0x020CF74Cu)) goto label_0x020CF74C;
            if (Recomp.TakePendingResume(0x020CF74Eu)) goto label_0x020CF74E;
            if (Recomp.TakePendingResume(0x020CF75Au)) goto label_0x020CF75A;
            if (Recomp.TakePendingResume(0x020CF762u)) goto label_0x020CF762;
            if (Recomp.TakePendingResume(0x020CF764u)) goto label_0x020CF764;
            if (Recomp.TakePendingResume(0x020CF76Au)) goto label_0x020CF76A;
            if (Recomp.TakePendingResume(0x020CF772u)) goto label_0x020CF772;
            if (Recomp.TakePendingResume(0x020CF778u)) goto label_0x020CF778;
            if (Recomp.TakePendingResume(0x020CF77Eu)) goto label_0x020CF77E;
            if (Recomp.TakePendingResume(0x020CF786u)) goto label_0x020CF786;
            if (Recomp.TakePendingResume(0x020CF78Eu)) goto label_0x020CF78E;
            if (Recomp.TakePendingResume(0x020CF794u)) goto label_0x020CF794;
            if (Recomp.TakePendingResume(0x020CF79Au)) goto label_0x020CF79A;
            if (Recomp.TakePendingResume(0x020CF79Eu)) goto label_0x020CF79E;
            if (Recomp.TakePendingResume(0x020CF7A2u)) goto label_0x020CF7A2;
            if (Recomp.TakePendingResume(0x020CF7A6u)) goto label_0x020CF7A6;
            if (Recomp.TakePendingResume(0x020CF7AAu)) goto label_0x020CF7AA;
            if (Recomp.TakePendingResume(0x020CF7BAu)) goto label_0x020CF7BA;
            if (Recomp.TakePendingResume(0x020CF7CEu)) goto label_0x020CF7CE;
            if (Recomp.TakePendingResume(0x020CF7D2u)) goto label_0x020CF7D2;
            }
            // PUSH {r3-r5,lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF6E0u, 4, true) + CPUTiming.FetchCycles(0x020CF700u, 3, true);
            // At a block start, the block is recorded. Once the cycle count has reached the next
            // scheduled event, pending events run before any more instructions are emulated.
            Recomp.NoteBlock(ctx, 0x020CF6F8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF6F8u);
            { uint _base = ctx.R13; uint _start = _base - 16; Memory.Write32(_start, ctx.R3); Memory.Write32(_start + 4, ctx.R4); Memory.Write32(_start + 8, ctx.R5); Memory.Write32(_start + 12, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_start, 4, true); ctx.R13 = _base - 16; }
            // MOV r4, r0
            ctx.R4 = ctx.R0;
            // ADD r0, r0, #0x8c
            ctx.R0 = ctx.R0 + 140;
            // LDR r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0);
            // MOV r5, r1
            ctx.R5 = ctx.R1;
            // CMP r0, r5
            { uint _a = ctx.R0; uint _b = ctx.R5; uint _r = _a - _b; ctx.N = (_r & 0x80000000u) != 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            // BEQ 0x020cf7d2
            if (ctx.Z) {
            // The target state equals the stored one, so nothing is called and nothing is written.
            // The POP at 0x020CF7D2 returns straight away.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF7D2u, true);
            goto label_0x020CF7D2;
            }
            // CMP r5, #5
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF700u, 2, true);
            { uint _a = ctx.R5; uint _b = 5; uint _r = _a - _b; ctx.Z = _r == 0; ctx.C = _a >= _b; }
            // BHI 0x020cf7aa
            if (ctx.C && !ctx.Z) {
            // BHI is taken when C is set and Z is clear, meaning R5 > 5 unsigned. For example, R5
            // = 7 gives 7 - 5 = 2 with C = 1 and Z = 0, so the table is skipped and only the
            // old-state check and the store run.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF7AAu, true);
            goto label_0x020CF7AA;
            }
            // ADD r0, r5, r5
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF700u, 6, true);
            { uint _a = ctx.R5; uint _b = ctx.R5; uint _s = _a + _b; ctx.V = ((_a ^ _s) & (_b ^ _s)) >> 31 != 0; ctx.R0 = _s; }
            // ADD r0, pc
            ctx.R0 = ctx.R0 + 0x020CF710u;
            // LDRH r0, [r0, #0x6]
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            // LSL r0, r0, #16
            ctx.R0 <<= 16;
            // ASR r0, r0, #16
            { uint _v = (uint)((int)ctx.R0 >> 16); ctx.C = (ctx.R0 & 0x8000u) != 0; ctx.R0 = _v; }
            // ADD pc, r0
            {
            // Each table entry is a signed 16-bit offset at 0x020CF716 + 2 * R5 (the PC value
            // 0x020CF710 plus 6). The LSL/ASR pair sign-extends it, and it is added to the PC
            // value 0x020CF718. For R5 = 2, R0 = 4 and the entry is read from 0x020CF71A.
            uint _target = 0x020CF718u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, true);
            // Bit 0 is masked off, since a Thumb target may carry it. Only the six sequence starts
            // are accepted as destinations.
            switch (_target & ~1u)
            {
            case 0x020CF722u: goto label_0x020CF722;
            case 0x020CF72Eu: goto label_0x020CF72E;
            case 0x020CF74Eu: goto label_0x020CF74E;
            case 0x020CF764u: goto label_0x020CF764;
            case 0x020CF778u: goto label_0x020CF778;
            case 0x020CF794u: goto label_0x020CF794;
            // An offset that lands anywhere else throws a SwitchError naming this method, the
            // address of the table jump and the computed target.
            default: throw Recomp.SwitchError("FUN_020CF6F8", 0x020CF714u, _target);
            }
            }
            // MOVS r0, #0
            label_0x020CF722:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF720u, 3, true);
            // This sequence passes 0 to FUN_02059C6C. It then branches into the shared tail at
            // 0x020CF79E, which runs FUN_020CF9D4(object, 0) and FUN_020CFA40(object, 0).
            ctx.N = (((int)(ctx.R0 = 0))) < 0; ctx.Z = (ctx.R0) == 0;
            // BLX FUN_02059c6c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059C6Cu, true);
            // R14 gets the address after the call with bit 0 set, so the callee returns in Thumb
            // state. PushActiveCall records this call site for the duration of the call and
            // PopActiveCall removes it.
            ctx.R14 = 0x020CF729u;
            Recomp.PushActiveCall(0x020CF728u);
            Funcs.FUN_02059C6C(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, TryResumeAt decides whether execution continues at
            // the label after this call. If it declines, this method returns immediately without
            // running the POP, leaving R13 and the saved registers as they are.
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF728u)) return; }
            // ADD r0, r4, #0
            label_0x020CF728:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF720u, 3, true);
            { uint _a = ctx.R4; uint _b = 0; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            // MOVS r1, #0
            ctx.N = (((int)(ctx.R1 = 0))) < 0; ctx.Z = (ctx.R1) == 0;
            // B 0x020cf79e
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF79Eu, true);
            // Enters the shared tail with R0 = object and R1 = 0, the arguments FUN_020CF9D4
            // expects there.
            goto label_0x020CF79E;
            // MOVS r0, #1
            label_0x020CF72E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF720u, 3, true);
            // This sequence runs FUN_02059C6C(1), FUN_020CF9D4(object, 0) and FUN_020CFA40(object,
            // 0). It then runs FUN_020CFA84(object, 1) at 0x020CF748 before branching to the
            // old-state check.
            ctx.N = (((int)(ctx.R0 = 1))) < 0; ctx.Z = (ctx.R0) == 0;
            // BLX FUN_02059c6c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059C6Cu, true);
            ctx.R14 = 0x020CF735u;
            Recomp.PushActiveCall(0x020CF734u);
            Funcs.FUN_02059C6C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF734u)) return; }
            // ADD r0, r4, #0
            label_0x020CF734:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF720u, 4, true);
            { uint _a = ctx.R4; uint _b = 0; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            // MOVS r1, #0
            ctx.N = (((int)(ctx.R1 = 0))) < 0; ctx.Z = (ctx.R1) == 0;
            // BLX FUN_020cf9d4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF9D4u, true);
            // R0 is reset from R4 before each call because the previous call may have left
            // anything in R0. The sequences rely on R4 still holding the object after every call.
            ctx.R14 = 0x020CF73Du;
            Recomp.PushActiveCall(0x020CF73Cu);
            Funcs.FUN_020CF9D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF73Cu)) return; }
            // ADD r0, r4, #0
            label_0x020CF73C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF720u, 2, true) + CPUTiming.FetchCycles(0x020CF740u, 2, true);
            { uint _a = ctx.R4; uint _b = 0; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            // MOVS r1, #0
            ctx.N = (((int)(ctx.R1 = 0))) < 0; ctx.Z = (ctx.R1) == 0;
            // BLX FUN_020cfa40
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFA40u, true);
            ctx.R14 = 0x020CF745u;
            Recomp.PushActiveCall(0x020CF744u);
            Funcs.FUN_020CFA40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF744u)) return; }
            // ADD r0, r4, #0
            label_0x020CF744:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF740u, 2, true);
            { uint _a = ctx.R4; uint _b = 0; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            // MOVS r1, #1
            ctx.N = (((int)(ctx.R1 = 1))) < 0; ctx.Z = (ctx.R1) == 0;
            label_0x020CF748:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF740u, 2, true);
            // 0x020CF748 is also reached by the backward branch from the sequence that ends with
            // R1 = 2. That makes it a separate block with its own event check.
            Recomp.NoteBlock(ctx, 0x020CF748u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF748u);
            // BLX FUN_020cfa84
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFA84u, true);
            ctx.R14 = 0x020CF74Du;
            Recomp.PushActiveCall(0x020CF74Cu);
            Funcs.FUN_020CFA84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF74Cu)) return; }
            // B 0x020cf7aa
            label_0x020CF74C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF740u, 1, true);
            // Both sequences that reach 0x020CF748 leave through this branch to the old-state
            // check.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF7AAu, true);
            goto label_0x020CF7AA;
            // MOV r0, #14
            label_0x020CF74E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF740u, 6, true);
            // This sequence does not use the object first. It passes R0 = 14 << 12 = 0xE000 and R1
            // = 10 << 10 = 0x2800 to FUN_020599E8, then calls FUN_020CF9D4(object, 1).
            ctx.R0 = 14;
            // MOV r1, #10
            ctx.R1 = 10;
            // LSL r0, r0, #0xc
            ctx.R0 <<= 12;
            // LSLS r1, r1, #10
            { uint _v = ctx.R1 << 10; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.C = (ctx.R1 & 0x400000u) != 0; ctx.R1 = _v; }
            // BLX FUN_020599e8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020599E8u, true);
            ctx.R14 = 0x020CF75Bu;
            Recomp.PushActiveCall(0x020CF75Au);
            Funcs.FUN_020599E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF75Au)) return; }
            // ADD r0, r4, #0
            label_0x020CF75A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF740u, 3, true) + CPUTiming.FetchCycles(0x020CF760u, 1, true);
            { uint _a = ctx.R4; uint _b = 0; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            // MOVS r1, #1
            ctx.N = (((int)(ctx.R1 = 1))) < 0; ctx.Z = (ctx.R1) == 0;
            // BLX FUN_020cf9d4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF9D4u, true);
            ctx.R14 = 0x020CF763u;
            Recomp.PushActiveCall(0x020CF762u);
            Funcs.FUN_020CF9D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF762u)) return; }
            // B 0x020cf7aa
            label_0x020CF762:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF760u, 1, true);
            // This sequence never calls FUN_020CFA40 or FUN_020CFA84.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF7AAu, true);
            goto label_0x020CF7AA;
            // MOVS r0, #0
            label_0x020CF764:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF760u, 3, true);
            // This sequence runs FUN_02059C6C(0) and FUN_020CF9D4(object, 2). It then jumps into
            // the shared tail at 0x020CF7A6, so FUN_020CFA40 receives (object, 1).
            ctx.N = (((int)(ctx.R0 = 0))) < 0; ctx.Z = (ctx.R0) == 0;
            // BLX FUN_02059c6c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059C6Cu, true);
            ctx.R14 = 0x020CF76Bu;
            Recomp.PushActiveCall(0x020CF76Au);
            Funcs.FUN_02059C6C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF76Au)) return; }
            // ADD r0, r4, #0
            label_0x020CF76A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF760u, 4, true);
            { uint _a = ctx.R4; uint _b = 0; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            // MOVS r1, #2
            ctx.N = (((int)(ctx.R1 = 2))) < 0; ctx.Z = (ctx.R1) == 0;
            // BLX FUN_020cf9d4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF9D4u, true);
            ctx.R14 = 0x020CF773u;
            Recomp.PushActiveCall(0x020CF772u);
            Funcs.FUN_020CF9D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF772u)) return; }
            // ADD r0, r4, #0
            label_0x020CF772:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF760u, 3, true);
            { uint _a = ctx.R4; uint _b = 0; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            // MOVS r1, #1
            ctx.N = (((int)(ctx.R1 = 1))) < 0; ctx.Z = (ctx.R1) == 0;
            // B 0x020cf7a6
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF7A6u, true);
            // Entering at 0x020CF7A6 skips the R1 = 0 set at 0x020CF7A2, which is what lets the
            // value 1 reach FUN_020CFA40.
            goto label_0x020CF7A6;
            // MOVS r0, #1
            label_0x020CF778:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF760u, 3, true);
            // This sequence runs FUN_02059C6C(1), FUN_020CF9D4(object, 4) and FUN_020CFA40(object,
            // 2). It then runs FUN_020CFA84(object, 2) by branching back to 0x020CF748.
            ctx.N = (((int)(ctx.R0 = 1))) < 0; ctx.Z = (ctx.R0) == 0;
            // BLX FUN_02059c6c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059C6Cu, true);
            ctx.R14 = 0x020CF77Fu;
            Recomp.PushActiveCall(0x020CF77Eu);
            Funcs.FUN_02059C6C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF77Eu)) return; }
            // ADD r0, r4, #0
            label_0x020CF77E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF760u, 1, true) + CPUTiming.FetchCycles(0x020CF780u, 3, true);
            { uint _a = ctx.R4; uint _b = 0; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            // MOVS r1, #4
            ctx.N = (((int)(ctx.R1 = 4))) < 0; ctx.Z = (ctx.R1) == 0;
            // BLX FUN_020cf9d4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF9D4u, true);
            ctx.R14 = 0x020CF787u;
            Recomp.PushActiveCall(0x020CF786u);
            Funcs.FUN_020CF9D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF786u)) return; }
            // ADD r0, r4, #0
            label_0x020CF786:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF780u, 4, true);
            { uint _a = ctx.R4; uint _b = 0; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            // MOVS r1, #2
            ctx.N = (((int)(ctx.R1 = 2))) < 0; ctx.Z = (ctx.R1) == 0;
            // BLX FUN_020cfa40
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFA40u, true);
            ctx.R14 = 0x020CF78Fu;
            Recomp.PushActiveCall(0x020CF78Eu);
            Funcs.FUN_020CFA40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF78Eu)) return; }
            // ADD r0, r4, #0
            label_0x020CF78E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF780u, 3, true);
            { uint _a = ctx.R4; uint _b = 0; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            // MOVS r1, #2
            ctx.N = (((int)(ctx.R1 = 2))) < 0; ctx.Z = (ctx.R1) == 0;
            // B 0x020cf748
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF748u, true);
            // This backward branch reuses the FUN_020CFA84 call and its exit branch, with R1 = 2
            // instead of 1.
            goto label_0x020CF748;
            // MOVS r0, #0
            label_0x020CF794:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF780u, 3, true);
            // This sequence runs FUN_02059C6C(0), then falls into the shared tail for
            // FUN_020CF9D4(object, 3) and FUN_020CFA40(object, 0).
            ctx.N = (((int)(ctx.R0 = 0))) < 0; ctx.Z = (ctx.R0) == 0;
            // BLX FUN_02059c6c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059C6Cu, true);
            ctx.R14 = 0x020CF79Bu;
            Recomp.PushActiveCall(0x020CF79Au);
            Funcs.FUN_02059C6C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF79Au)) return; }
            // ADD r0, r4, #0
            label_0x020CF79A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF780u, 2, true);
            { uint _a = ctx.R4; uint _b = 0; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            // MOVS r1, #3
            ctx.N = (((int)(ctx.R1 = 3))) < 0; ctx.Z = (ctx.R1) == 0;
            // The shared tail is entered by fall-through or by the branch in the 0x020CF728 block.
            // In both cases R0 and R1 must already hold the arguments for FUN_020CF9D4.
            label_0x020CF79E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF780u, 1, true) + CPUTiming.FetchCycles(0x020CF7A0u, 1, true);
            // BLX FUN_020cf9d4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF9D4u, true);
            ctx.R14 = 0x020CF7A3u;
            Recomp.PushActiveCall(0x020CF7A2u);
            Funcs.FUN_020CF9D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF7A2u)) return; }
            // ADD r0, r4, #0
            label_0x020CF7A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF7A0u, 2, true);
            { uint _a = ctx.R4; uint _b = 0; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            // MOVS r1, #0
            ctx.N = (((int)(ctx.R1 = 0))) < 0; ctx.Z = (ctx.R1) == 0;
            // This point is entered from 0x020CF7A2 with R1 = 0, or by the branch in the
            // 0x020CF772 block with R1 = 1.
            label_0x020CF7A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF7A0u, 2, true);
            // BLX FUN_020cfa40
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFA40u, true);
            ctx.R14 = 0x020CF7ABu;
            Recomp.PushActiveCall(0x020CF7AAu);
            Funcs.FUN_020CFA40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF7AAu)) return; }
            // MOV r0, r4
            label_0x020CF7AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF7A0u, 5, true);
            // The old-state check rereads offset 0x8C. The new state is written only at
            // 0x020CF7CE, so in this method's own steps the value here is still the state from
            // before the call.
            ctx.R0 = ctx.R4;
            // ADD r0, r0, #0x8c
            ctx.R0 = ctx.R0 + 140;
            // LDR r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0);
            // CMP r0, #2
            { uint _r = ctx.R0 - 2; ctx.Z = _r == 0; }
            // BEQ 0x020cf7ba
            if (ctx.Z) {
            // An old state of 2 goes straight to the FUN_0205815C call.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF7BAu, true);
            goto label_0x020CF7BA;
            }
            // SUB r0, r0, #0x4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF7A0u, 3, true);
            // Subtracting 4 and testing unsigned > 1 accepts exactly 4 and 5. Old state 4 gives 0
            // and 5 gives 1, and both fall through. Old state 3 gives 0xFFFFFFFF and 6 gives 2,
            // and both branch past the call.
            ctx.R0 = ctx.R0 - 4;
            // CMP r0, #1
            { uint _a = ctx.R0; uint _b = 1; uint _r = _a - _b; ctx.Z = _r == 0; ctx.C = _a >= _b; }
            // BHI 0x020cf7ce
            if (ctx.C && !ctx.Z) {
            // Old states other than 2, 4 and 5 skip FUN_0205815C and go straight to storing the
            // new state.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF7CEu, true);
            goto label_0x020CF7CE;
            }
            // MOV r0, r4
            label_0x020CF7BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF7A0u, 3, true) + CPUTiming.FetchCycles(0x020CF7C0u, 7, true);
            // The arguments are R0 = the word at offset 4 of the structure whose address is stored
            // at object + 0x84, R1 = 0x05000400, R2 = 0 and R3 = 1 << 8 = 0x100.
            ctx.R0 = ctx.R4;
            // ADD r0, r0, #0x84
            { uint _a = ctx.R0; uint _b = 132; uint _s = _a + _b; ctx.V = ((_a ^ _s) & (_b ^ _s)) >> 31 != 0; ctx.R0 = _s; }
            // LDR r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0);
            // MOV r3, #1
            ctx.R3 = 1;
            // LDR r0, [r0, #0x4]
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            // These are the extra cycles for reading the R1 constant from the literal word at
            // 0x020CF7D4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF7D4u);
            // LDR r1, =0x05000400
            ctx.R1 = 0x05000400u;
            // MOV r2, #0
            ctx.R2 = 0;
            // LSLS r3, r3, #0x8
            { uint _v = ctx.R3 << 8; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.C = (ctx.R3 & 0x1000000u) != 0; ctx.R3 = _v; }
            // BLX FUN_0205815c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205815Cu, true);
            ctx.R14 = 0x020CF7CFu;
            Recomp.PushActiveCall(0x020CF7CEu);
            Funcs.FUN_0205815C(ctx);
            Recomp.PopActiveCall();
            // Whether or not FUN_0205815C ran, 0x020CF7CE writes R5 to object + 0x8C. The stored
            // state therefore changes only on this path, never after the early equality exit.
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020CF7CEu)) return; }
            // ADDS r4, r4, #0x8c
            label_0x020CF7CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF7C0u, 2, true);
            { uint _a = ctx.R4; uint _b = 140; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R4 = _r; }
            // STR r5, [r4]
            Memory.Write32(ctx.R4, ctx.R5);
            // POP {r3-r5,pc}
            label_0x020CF7D2:
            uint _pc;
            {
            // The POP charges one extra cycle on top of the fetch and subtracts SequentialSaving
            // for the four consecutive reads. It restores R3 to R5 from the frame the PUSH built
            // at entry.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CF7C0u, 1, true);
            uint _base = ctx.R13;
            ctx.R3 = Memory.Read32(_base);
            ctx.R4 = Memory.Read32(_base + 4);
            ctx.R5 = Memory.Read32(_base + 8);
            // The PC comes from the slot that held R14 at entry. Its bit 0 selects Thumb or ARM
            // for the jump cost and for the CPSR written on return.
            _pc = Memory.Read32(_base + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 4, false);
            ctx.R13 = _base + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
            // In the normal case the popped address equals the one recorded at entry, so the
            // method returns.
            if ((_pc & ~1u) == returnAddress) goto label_return;
            // A popped address that names one of this method's labels continues inside the method
            // instead of returning.
            switch (_pc & ~1u)
            {
            case 0x020CF722u: goto label_0x020CF722;
            case 0x020CF72Eu: goto label_0x020CF72E;
            case 0x020CF748u: goto label_0x020CF748;
            case 0x020CF74Eu: goto label_0x020CF74E;
            case 0x020CF764u: goto label_0x020CF764;
            case 0x020CF778u: goto label_0x020CF778;
            case 0x020CF794u: goto label_0x020CF794;
            case 0x020CF79Eu: goto label_0x020CF79E;
            case 0x020CF7A6u: goto label_0x020CF7A6;
            case 0x020CF7AAu: goto label_0x020CF7AA;
            case 0x020CF7BAu: goto label_0x020CF7BA;
            case 0x020CF7CEu: goto label_0x020CF7CE;
            case 0x020CF7D2u: goto label_0x020CF7D2;
            }
            // Any other target from 0x020CF6FA to 0x020CF7D7 is not a label and throws a
            // JumpError. For example, 0x020CF700 - 0x020CF6FA = 6 < 0xDE throws, while an address
            // outside that range gives a difference of at least 0xDE.
            if ((_pc & ~1u) - 0x020CF6FAu < 0xDEu) throw Recomp.JumpError("FUN_020CF6F8", 0x020CF7D2u, _pc);
            uint _lr = ctx.R14;
            // A target outside the method goes through IndirectJump. TailJump then runs with the
            // R14 value from before that jump and this method's entry return address.
            Recomp.IndirectJump(ctx, _pc);
            Recomp.TailJump(ctx, _lr, returnAddress);
            }
            // On the way out, CPSR bit 5, the Thumb state bit, is set from bit 0 of the return
            // address as it stands here.
            label_return:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_pc & 1u) << 5, 255);
            }
        }
    }
}
