/*
 * Runs a Thumb routine on the emulated ARM9 for an object whose address arrives in R0 and stays in
 * R4 throughout. It first calls the +0xc vtable entry of the object at +0x4c, then FUN_020ABBD8 on
 * +0x18, then thirteen FUN_020AB930 calls on member fields. Each of these calls gets R1 pointing
 * at a zeroed stack word at SP+4. It then walks the chain whose head is at +0x44, counting nodes
 * in R6. Next it runs FUN_020AA62C over whatever chain is left in the SP+4 word, installs that
 * chain at +0x44, and returns the count in R0, charging Scheduler.Cycles for every fetch, jump and
 * load.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All register state travels through ctx. On a normal return, ctx.R0 holds the node count
        /// from R6, R1 to R7 and SP are restored from the 32-byte frame, and the CPSR Thumb bit
        /// follows bit 0 of the popped return address.
        /// </summary>
        public static void FUN_020ABA14(RecompContext ctx)
        {
            // 34257428 is 0x020ABA14, this routine's own address. clobbered is the caller's return
            // address with the Thumb bit cleared, taken before any call here overwrites R14. The
            // final pop compares the popped PC against it to tell a plain return from a jump
            // elsewhere.
            Recomp.NoteEntry(34257428u); uint clobbered = ctx.R14 & ~0x00000001u;
            
            // When a resume is pending, each TakePendingResume probe names the address just after
            // one call site in this routine. The first match jumps straight to that label,
            // skipping the push, so the frame already on the stack and the registers in ctx are
            // used as they stand.
            if (Recomp.HasPendingResume) {
                
                // let's try to resume!
                if (Recomp.TakePendingResume(0x020ABA28u)) goto L_020ABA28;
                // Each label is a call's return address with bit 0 cleared; for example, the
                // FUN_020ABBD8 call sets R14 to 0x020ABA39 and resumes at 0x020ABA38.
                if (Recomp.TakePendingResume(0x020ABA38u)) goto L_020ABA38;
                if (Recomp.TakePendingResume(0x020ABA42u)) goto L_020ABA42;
                if (Recomp.TakePendingResume(0x020ABA4Cu)) goto L_020ABA4C;
                if (Recomp.TakePendingResume(0x020ABA54u)) goto L_020ABA54;
                if (Recomp.TakePendingResume(0x020ABA5Eu)) goto L_020ABA5E;
                if (Recomp.TakePendingResume(0x020ABA68u)) goto L_020ABA68;
                if (Recomp.TakePendingResume(0x020ABA72u)) goto L_020ABA72;
                if (Recomp.TakePendingResume(0x020ABA7Cu)) goto L_020ABA7C;
                if (Recomp.TakePendingResume(0x020ABA86u)) goto L_020ABA86;
                if (Recomp.TakePendingResume(0x020ABA90u)) goto L_020ABA90;
                if (Recomp.TakePendingResume(0x020ABA9Au)) goto L_020ABA9A;
                if (Recomp.TakePendingResume(0x020ABAA4u)) goto L_020ABAA4;
                if (Recomp.TakePendingResume(0x020ABAAEu)) goto L_020ABAAE;
                if (Recomp.TakePendingResume(0x020ABAB8u)) goto L_020ABAB8;
                if (Recomp.TakePendingResume(0x020ABABCu)) goto L_020ABABC;
                if (Recomp.TakePendingResume(0x020ABACAu)) goto L_020ABACA;
                if (Recomp.TakePendingResume(0x020ABADEu)) goto L_020ABADE;
                if (Recomp.TakePendingResume(0x020ABAE2u)) goto L_020ABAE2;
                if (Recomp.TakePendingResume(0x020ABAEAu)) goto L_020ABAEA;
                if (Recomp.TakePendingResume(0x020ABAF0u)) goto L_020ABAF0;
                if (Recomp.TakePendingResume(0x020ABAF2u)) goto L_020ABAF2;
                // 0x020ABB10 is also where the branch lands when the two compared words at the end
                // are equal, so resuming there goes straight to the count and the pop.
                if (Recomp.TakePendingResume(0x020ABB10u)) goto L_020ABB10;
                
            }
            
            // Fetch cost is charged per 32-byte region. The ten halfwords from 0x020ABA14 to
            // 0x020ABA26 split into six in the region at 0x020ABA00 and four in the region at
            // 0x020ABA20.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABA00u, 6, true) + CPUTiming.FetchCycles(0x020ABA20u, 4, true);
            
            // Records entry to this block. If the cycle count has reached the next scheduled
            // event, pending events run before any instruction of the block executes.
            Recomp.NoteBlock(ctx, 0x020ABA14u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020ABA14u);
            }
            
            // 0: push {r1, r2, r3, r4, r5, r6, r7, lr}
            { var ent = ctx.R13; var p = ent - 32u; Write32(p, ctx.R1); Write32(p + 4u, ctx.R2); Write32(p + 8u, ctx.R3); Write32(p + 12u, ctx.R4); Write32(p + 16u, ctx.R5); Write32(p + 20u, ctx.R6); Write32(p + 24u, ctx.R7); Write32(p + 28u, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(p, 8, true); ctx.R13 = ent - 32u; }
            
            // 2: mov r6, #0
            ctx.R6 = 0x00000000u;
            
            // 4: mov r4, r0
            ctx.R4 = ctx.R0;
            
            // 6: str r6, [sp, #4]
            Write32(ctx.R13 + 4u, ctx.R6);
            
            // 8: ldr r0, [r4, #0x4c]
            ctx.R0 = Word(ctx.R4 + 76u);
            
            // a: add r5, sp, #4
            ctx.R5 = ctx.R13 + 4u;
            
            // c: ldr r2, [r0]
            ctx.R2 = Word(ctx.R0);
            
            // e: add r1, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R1 = r; }
            
            // 10: ldr r2, [r2, #0xc]
            ctx.R2 = Word(ctx.R2 + 12u);
            
            // 12: blx r2
            ctx.R14 = 0x020ABA29u;
            { var tgt = ctx.R2; Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1u) != 0u); ctx.R14 = 0x020ABA29u; Recomp.LookupFunc(tgt).Invoke(ctx); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABA28u)) return; }
            // This is the return point of the indirect call through the +0xc vtable entry of the
            // object at +0x4c. That callee got the object in R0 and R1 pointing at SP+4, whose
            // word had just been set to zero. The fetch charge below covers the eight halfwords
            // 0x28 to 0x36 in the region at 0x020ABA20.
            L_020ABA28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABA20u, 8, true);
            
            // 14: ldr r0, [r4, #0x4c]
            ctx.R0 = Word(ctx.R4 + 76u);
            
            // 16: add r1, r5, #0
            ctx.R1 = ctx.R5;
            
            // 18: ldr r0, [r0, #0x34]
            ctx.R0 = Word(ctx.R0 + 52u);
            
            // 1a: ldr r7, [r0, #0x28]
            ctx.R7 = Word(ctx.R0 + 40u);
            
            // 1c: mov r0, r4
            ctx.R0 = ctx.R4;
            
            // 1e: add r0, #0x18
            { uint ap = ctx.R0; uint bp = 24u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R0 = r; }
            
            // 20: bl 0x020abbd8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABBD8u, true);
            // R14 gets the return address with bit 0 set, so the callee returns in Thumb state.
            // Just before this call, R7 took the word at +0x28 of the object at +0x34 of the +0x4c
            // object. This routine reads R7 again only in the comparison after the second chain
            // walk.
            ctx.R14 = 0x020ABA39u;
            // PushActiveCall and PopActiveCall bracket the direct call with the call-site address.
            // That same value is used for TryResumeAt and names the resume label.
            Recomp.PushActiveCall(0x020ABA38u);
            Funcs.FUN_020ABBD8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not allow continuing at 0x020ABA38,
            // this routine returns at once without running its pop.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABA38u)) return;
            L_020ABA38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABA20u, 4, true) + CPUTiming.FetchCycles(0x020ABA40u, 1, true);
            
            // 24: mov r0, r4
            ctx.R0 = ctx.R4;
            
            // 26: add r0, #0x2c
            ctx.R0 = ctx.R0 + 44u;
            
            // 28: add r1, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R1 = r; }
            
            // 2a: bl 0x020ab930
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = 0x020ABA43u;
            Recomp.PushActiveCall(0x020ABA42u);
            // This is the first of thirteen FUN_020AB930 calls. Each passes R0 = R4 plus a field
            // offset and R1 = SP+4, copied from R5. The offsets in call order are 0x2c, 0x34, 0x4,
            // 0x50, 0x58, 0x60, 0x68, 0x70, 0x80, 0x78, 0x88, 0x90 and 0x98.
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            // Every FUN_020AB930 call site below repeats this pattern: cycle charge, R14 set,
            // PushActiveCall with its resume address, call, PopActiveCall, then an unwind check
            // that either returns or falls through to the matching label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABA42u)) return;
            L_020ABA42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABA40u, 5, true);
            
            // 2e: mov r0, r4
            ctx.R0 = ctx.R4;
            
            // 30: add r0, #0x34
            ctx.R0 = ctx.R0 + 52u;
            
            // 32: add r1, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R1 = r; }
            
            // 34: bl 0x020ab930
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = 0x020ABA4Du;
            Recomp.PushActiveCall(0x020ABA4Cu);
            // This call shares the same SP+4 word, so whatever the previous call left in it is
            // what this one sees.
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABA4Cu)) return;
            L_020ABA4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABA40u, 4, true);
            
            // 38: add r0, r4, #4
            ctx.R0 = ctx.R4 + 4u;
            
            // 3a: add r1, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R1 = r; }
            
            // 3c: bl 0x020ab930
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = 0x020ABA55u;
            Recomp.PushActiveCall(0x020ABA54u);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABA54u)) return;
            L_020ABA54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABA40u, 5, true);
            
            // 40: mov r0, r4
            ctx.R0 = ctx.R4;
            
            // 42: add r0, #0x50
            ctx.R0 = ctx.R0 + 80u;
            
            // 44: add r1, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R1 = r; }
            
            // 46: bl 0x020ab930
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = 0x020ABA5Fu;
            Recomp.PushActiveCall(0x020ABA5Eu);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABA5Eu)) return;
            // Split fetch charge: one halfword (0x020ABA5E) in the region at 0x020ABA40, and four
            // (0x60 to 0x66, with the bl taking two) in the region at 0x020ABA60.
            L_020ABA5E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABA40u, 1, true) + CPUTiming.FetchCycles(0x020ABA60u, 4, true);
            
            // 4a: mov r0, r4
            ctx.R0 = ctx.R4;
            
            // 4c: add r0, #0x58
            ctx.R0 = ctx.R0 + 88u;
            
            // 4e: add r1, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R1 = r; }
            
            // 50: bl 0x020ab930
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = 0x020ABA69u;
            Recomp.PushActiveCall(0x020ABA68u);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABA68u)) return;
            L_020ABA68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABA60u, 5, true);
            
            // 54: mov r0, r4
            ctx.R0 = ctx.R4;
            
            // 56: add r0, #0x60
            ctx.R0 = ctx.R0 + 96u;
            
            // 58: add r1, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R1 = r; }
            
            // 5a: bl 0x020ab930
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = 0x020ABA73u;
            Recomp.PushActiveCall(0x020ABA72u);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABA72u)) return;
            L_020ABA72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABA60u, 5, true);
            
            // 5e: mov r0, r4
            ctx.R0 = ctx.R4;
            
            // 60: add r0, #0x68
            ctx.R0 = ctx.R0 + 104u;
            
            // 62: add r1, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R1 = r; }
            
            // 64: bl 0x020ab930
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = 0x020ABA7Du;
            Recomp.PushActiveCall(0x020ABA7Cu);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABA7Cu)) return;
            // Split fetch charge: two halfwords (0x7C and 0x7E) in the region at 0x020ABA60, and
            // three (0x80 plus the two-halfword bl at 0x82) in the region at 0x020ABA80.
            L_020ABA7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABA60u, 2, true) + CPUTiming.FetchCycles(0x020ABA80u, 3, true);
            
            // 68: mov r0, r4
            ctx.R0 = ctx.R4;
            
            // 6a: add r0, #0x70
            ctx.R0 = ctx.R0 + 112u;
            
            // 6c: add r1, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R1 = r; }
            
            // 6e: bl 0x020ab930
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = 0x020ABA87u;
            Recomp.PushActiveCall(0x020ABA86u);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABA86u)) return;
            L_020ABA86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABA80u, 5, true);
            
            // 72: mov r0, r4
            ctx.R0 = ctx.R4;
            
            // 74: add r0, #0x80
            ctx.R0 = ctx.R0 + 128u;
            
            // 76: add r1, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R1 = r; }
            
            // 78: bl 0x020ab930
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = 0x020ABA91u;
            Recomp.PushActiveCall(0x020ABA90u);
            // The +0x80 field is passed before the +0x78 field in the next block. Keeping this
            // order keeps the order in which both calls see the shared SP+4 word.
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABA90u)) return;
            L_020ABA90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABA80u, 5, true);
            
            // 7c: mov r0, r4
            ctx.R0 = ctx.R4;
            
            // 7e: add r0, #0x78
            ctx.R0 = ctx.R0 + 120u;
            
            // 80: add r1, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R1 = r; }
            
            // 82: bl 0x020ab930
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = 0x020ABA9Bu;
            Recomp.PushActiveCall(0x020ABA9Au);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABA9Au)) return;
            // Split fetch charge: three halfwords (0x9A to 0x9E) in the region at 0x020ABA80, and
            // two (the bl at 0xA0 and 0xA2) in the region at 0x020ABAA0.
            L_020ABA9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABA80u, 3, true) + CPUTiming.FetchCycles(0x020ABAA0u, 2, true);
            
            // 86: mov r0, r4
            ctx.R0 = ctx.R4;
            
            // 88: add r0, #0x88
            ctx.R0 = ctx.R0 + 136u;
            
            // 8a: add r1, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R1 = r; }
            
            // 8c: bl 0x020ab930
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = 0x020ABAA5u;
            Recomp.PushActiveCall(0x020ABAA4u);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABAA4u)) return;
            L_020ABAA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABAA0u, 5, true);
            
            // 90: mov r0, r4
            ctx.R0 = ctx.R4;
            
            // 92: add r0, #0x90
            ctx.R0 = ctx.R0 + 144u;
            
            // 94: add r1, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R1 = r; }
            
            // 96: bl 0x020ab930
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = 0x020ABAAFu;
            Recomp.PushActiveCall(0x020ABAAEu);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABAAEu)) return;
            L_020ABAAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABAA0u, 5, true);
            
            // 9a: mov r0, r4
            ctx.R0 = ctx.R4;
            
            // 9c: add r0, #0x98
            ctx.R0 = ctx.R0 + 152u;
            
            // 9e: add r1, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R1 = r; }
            
            // a0: bl 0x020ab930
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = 0x020ABAB9u;
            Recomp.PushActiveCall(0x020ABAB8u);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABAB8u)) return;
            // After the last field call, R5 takes the head at +0x44 and control jumps to the loop
            // test at 0x020ABAE2. An empty chain (head 0) therefore skips the first loop, and R6
            // stays 0.
            L_020ABAB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABAA0u, 2, true);
            
            // a4: ldr r5, [r4, #0x44]
            ctx.R5 = Word(ctx.R4 + 68u);
            
            // a6: b 0x020abae2
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABAE2u, true);
            goto L_020ABAE2;
            // The first loop body is entered with R5 holding a non-zero node. The node's +4 word
            // is raised by one and written back before the call through its +0x10 vtable entry,
            // then reread and lowered afterwards, so that call runs with the count raised.
            L_020ABABC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABAA0u, 2, true) + CPUTiming.FetchCycles(0x020ABAC0u, 5, true);
            
            // Loop heads note the block and check the event deadline on every iteration, so a long
            // chain still lets scheduled events run between nodes.
            Recomp.NoteBlock(ctx, 0x020ABABCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020ABABCu);
            }
            
            // a8: ldr r0, [r5, #4]
            ctx.R0 = Word(ctx.R5 + 4u);
            
            // aa: add r0, #1
            ctx.R0 = ctx.R0 + 1u;
            
            // ac: str r0, [r5, #4]
            Write32(ctx.R5 + 4u, ctx.R0);
            
            // ae: add r0, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R0 = r; }
            
            // b0: ldr r1, [r0]
            ctx.R1 = Word(ctx.R0);
            
            // b2: ldr r1, [r1, #0x10]
            ctx.R1 = Word(ctx.R1 + 16u);
            
            // b4: blx r1
            ctx.R14 = 0x020ABACBu;
            { var tgt = ctx.R1; Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1u) != 0u); ctx.R14 = 0x020ABACBu; Recomp.LookupFunc(tgt).Invoke(ctx); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABACAu)) return; }
            // After the +0x10 call, the node's +0xc word (its successor) is parked at [SP] before
            // the count is lowered. The advance therefore reads no field of the node after a zero
            // count has sent it to its +8 entry.
            L_020ABACA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABAC0u, 6, true);
            
            // b6: ldr r0, [r5, #0xc]
            ctx.R0 = Word(ctx.R5 + 12u);
            
            // b8: str r0, [sp]
            Write32(ctx.R13, ctx.R0);
            
            // ba: ldr r0, [r5, #4]
            ctx.R0 = Word(ctx.R5 + 4u);
            
            // bc: sub r0, #1
            { uint r = ctx.R0 - 1u; ctx.Z = r == 0u; ctx.R0 = r; }
            
            // be: str r0, [r5, #4]
            Write32(ctx.R5 + 4u, ctx.R0);
            
            // c0: bne 0x020abade
            if (!ctx.Z) {
                // A non-zero count after lowering leaves the node alone, and only the advance
                // runs. For example, a count of 1 on entry becomes 2 around the call and returns
                // to 1, taking this branch. A count of 0 becomes 1 and returns to 0, falling
                // through to the +8 call.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABADEu, true);
                goto L_020ABADE;
            }
            
            // Reached only when the lowered count is zero. The node itself goes in R0 to the +8
            // entry of its vtable.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABAC0u, 4, true);
            
            // c2: add r0, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R0 = r; }
            
            // c4: ldr r1, [r0]
            ctx.R1 = Word(ctx.R0);
            
            // c6: ldr r1, [r1, #8]
            ctx.R1 = Word(ctx.R1 + 8u);
            
            // c8: blx r1
            ctx.R14 = 0x020ABADFu;
            { var tgt = ctx.R1; Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1u) != 0u); ctx.R14 = 0x020ABADFu; Recomp.LookupFunc(tgt).Invoke(ctx); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABADEu)) return; }
            // Both paths meet here. R5 takes the successor saved at [SP], and R6 counts the node
            // whichever path it took.
            L_020ABADE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABAC0u, 1, true) + CPUTiming.FetchCycles(0x020ABAE0u, 1, true);
            
            // ca: ldr r5, [sp]
            ctx.R5 = Word(ctx.R13);
            
            // cc: add r6, #1
            ctx.R6 = ctx.R6 + 1u;
            // This loop test is shared by the entry jump and each iteration; a zero R5 ends the
            // walk.
            L_020ABAE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABAE0u, 2, true);
            
            // ce: cmp r5, #0
            ctx.Z = ctx.R5 == 0u;
            
            // d0: bne 0x020ababc
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABABCu, true);
                goto L_020ABABC;
            }
            
            // The first loop is done. R5 now takes whatever the calls above left in the SP+4 word,
            // which is still 0 if none of them wrote it.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABAE0u, 2, true);
            
            // d2: ldr r5, [sp, #4]
            ctx.R5 = Word(ctx.R13 + 4u);
            
            // d4: b 0x020abaf2
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABAF2u, true);
            goto L_020ABAF2;
            // In the second loop, each node of the SP+4 chain is passed to FUN_020AA62C in R0. R5
            // then advances through the node's +0xc word, read after that call returns.
            L_020ABAEA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABAE0u, 3, true);
            
            // The same per-iteration event check as the first loop's head.
            Recomp.NoteBlock(ctx, 0x020ABAEAu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020ABAEAu);
            }
            
            // d6: add r0, r5, #0
            { uint ap = ctx.R5; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R0 = r; }
            
            // d8: bl 0x020aa62c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA62Cu, true);
            ctx.R14 = 0x020ABAF1u;
            Recomp.PushActiveCall(0x020ABAF0u);
            Funcs.FUN_020AA62C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABAF0u)) return;
            // On resume after FUN_020AA62C, the advance below still runs, reading +0xc through R5
            // as held in ctx.
            L_020ABAF0:
            
            // dc: ldr r5, [r5, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABAE0u, 1, true);
            ctx.R5 = Word(ctx.R5 + 12u);
            // This test of the second loop is reached first by the jump at 0x020ABAE8, so an empty
            // SP+4 chain calls FUN_020AA62C zero times.
            L_020ABAF2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABAE0u, 2, true);
            
            // de: cmp r5, #0
            ctx.Z = ctx.R5 == 0u;
            
            // e0: bne 0x020abaea
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABAEAu, true);
                goto L_020ABAEA;
            }
            
            // e2: ldr r0, [sp, #4]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABAE0u, 5, true) + CPUTiming.FetchCycles(0x020ABB00u, 2, true);
            
            // e4: str r0, [r4, #0x44]
            ctx.R0 = Word(ctx.R13 + 4u);
            // The SP+4 chain, empty or not, becomes the new head at +0x44, replacing the head the
            // first loop started from.
            Write32(ctx.R4 + 68u, ctx.R0);
            
            // e6: ldr r0, [r4, #0x4c]
            ctx.R0 = Word(ctx.R4 + 76u);
            
            // e8: ldr r0, [r0, #0x34]
            ctx.R0 = Word(ctx.R0 + 52u);
            
            // ea: ldr r0, [r0, #0x28]
            ctx.R0 = Word(ctx.R0 + 40u);
            
            // ec: cmp r0, r7
            { uint ap = ctx.R0; uint bp = ctx.R7; uint r = ap - bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = ap >= bp; ctx.V = (int)((ap ^ bp) & (ap ^ r)) < 0; }
            
            // ee: beq 0x020abb10
            if (ctx.Z) {
                // Compares the word now reached through +0x4c, +0x34 and +0x28 with R7, which was
                // read the same way before the FUN_020ABBD8 call. Equal values skip straight to
                // the return.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB10u, true);
                goto L_020ABB10;
            }
            
            // f0: ldr r0, [pc, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ABB00u, 6, true);
            // The four literal-pool loads charge a word read at each pool address, but their
            // values are constants fixed in this code. Writing the pool in emulated memory
            // therefore does not change R0 to R3 here.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ABB14u);
            ctx.R0 = 0x0210A041u;
            
            // f2: ldr r1, [pc, #0x10]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ABB18u);
            ctx.R1 = 0x0210A035u;
            
            // f4: ldr r2, [pc, #0x10]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ABB1Cu);
            ctx.R2 = 0x02109F1Au;
            
            // f6: ldr r3, [pc, #0x14]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ABB20u);
            ctx.R3 = 0x00000121u;
            
            // f8: bl 0x0200dfc8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC8u, true);
            // FUN_0200DFC8 runs with R0 to R3 set to those four constants, and only when the
            // compared words differed.
            ctx.R14 = 0x020ABB11u;
            Recomp.PushActiveCall(0x020ABB10u);
            Funcs.FUN_0200DFC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABB10u)) return;
            // Both the call above and the equal-value branch join here, and the extra cycle is
            // charged either way. R0 then takes the count from R6, and the pop restores R1 to R7.
            // A popped PC equal to clobbered returns normally and sets the Thumb bit from its bit
            // 0. A PC matching an internal label jumps there. Any other PC from 0x020ABA16 up to
            // 0x020ABB23 throws JumpError, and anything else goes through IndirectJump and
            // TailJump.
            L_020ABB10:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020ABB00u, 2, true);
            
            // fc: add r0, r6, #0
            { uint ap = ctx.R6; uint bp = 0u; uint r = ap + bp; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < ap; ctx.V = (int)((ap ^ r) & (bp ^ r)) < 0; ctx.R0 = r; }
            
            // fe: pop {r1, r2, r3, r4, r5, r6, r7, pc}
            { uint spv = ctx.R13; uint p = spv; ctx.R1 = Read32(p); ctx.R2 = Read32(p + 4u); ctx.R3 = Read32(p + 8u); ctx.R4 = Read32(p + 12u); ctx.R5 = Read32(p + 16u); ctx.R6 = Read32(p + 20u); ctx.R7 = Read32(p + 24u); var retPc = Read32(p + 28u); Scheduler.Cycles -= CPUTiming.SequentialSaving(p, 8, false); ctx.R13 = spv + 32u; Scheduler.Cycles += CPUTiming.JumpCycles(retPc, (retPc & 1u) != 0u); if ((retPc & ~0x00000001u) == clobbered) goto Done14; switch (retPc & ~0x00000001u) { case 0x020ABA28u: goto L_020ABA28; case 0x020ABABCu: goto L_020ABABC; case 0x020ABACAu: goto L_020ABACA; case 0x020ABADEu: goto L_020ABADE; case 0x020ABAE2u: goto L_020ABAE2; case 0x020ABAEAu: goto L_020ABAEA; case 0x020ABAF2u: goto L_020ABAF2; case 0x020ABB10u: goto L_020ABB10; }; if (((retPc & ~0x00000001u) - 0x020ABA16u) < 270u) throw Recomp.JumpError("FUN_020ABA14", 0x020ABB12u, retPc); var savedLr = ctx.R14; Recomp.IndirectJump(ctx, retPc); Recomp.TailJump(ctx, savedLr, clobbered); Done14:; ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((retPc & 1u) << 5), 0xFF); return; }
        }
    }
}
