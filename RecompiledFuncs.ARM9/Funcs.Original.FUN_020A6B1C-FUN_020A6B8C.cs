using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using CT = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

/// <summary>
/// Class for original (non-optimized and readable) versions of recompiled functions.
/// </summary>
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A6B1C(RecompContext ctx)
        {
            // Target(s): 0x020A5040
            // Helpers: FUN_020A5040
            NoteEntry(0x20a6b1cu);
            uint r14_4 = 0u, r14_16 = 0u;
            uint entry_r14 = ctx.R14 & 0xFFFFFFFEu;                     // 34237212
            // On resume the prologue and call are skipped; the pushed frame is still in emulated
            // memory, so the POP after the call reads it as usual.
            if (HasPendingResume && TakePendingResume(0x20a6b24u)) goto pop1;
            Cycles += CT.FetchCycles(0x020a6b00,2,true) + CT.FetchCycles(0x020a6b20,2,true);
            NoteBlock(ctx, 0x20a6b1cu);
            // Pending events run at block entry, before any register or memory change of this
            // block.
            if (Cycles >= NextEvent) HandleEvents(ctx,0x20a6b1cu);

            r14_4 = ctx.R13;                  // PUSH {R3, LR}  [@020a6b1c]
            r14_16 = r14_4 - 8u;
            Write32(r14_16, ctx.R3);
            Write32(r14_16 + 4u, ctx.R14);
            // Consecutive word stores cost less than separate ones, so the sequential saving is
            // subtracted after the push.
            Cycles -= CT.SequentialSaving(r14_16,2,true);
            ctx.R13 = r14_4 - 8u;
            ctx.R1 = 1u; ctx.N = false; ctx.Z = false;  // MOVS R1, #0x1  [@020a6b1e]
            Cycles += CT.JumpCycles(0x020a5040,true);
            // Bit 0 of the return address marks Thumb state; the callee's return lands at
            // 0x020a6b24.
            ctx.R14 = 0x020a6b25u;          // BL 0x020a5040  [@020a6b20]
            PushActiveCall(0x020a6b24u);
            Funcs.FUN_020A5040(ctx);
            PopActiveCall();
            // While unwinding, control keeps returning to the caller unless this return address is
            // the resume point.
            if (IsUnwinding && !TryResumeAt(0x20a6b24u)) return;
        pop1:
            Cycles += 1 + CT.FetchCycles(0x020a6b20,2,true);
            ctx.R0 = 1u; ctx.N = false; ctx.Z = false;  // MOVS R0, #0x1  [@020a6b24]
            r14_4 = ctx.R13;                  // POP {R3, PC}  [@020a6b26]
            ctx.R3 = Read32(r14_4);
            r14_16 = Read32(r14_4 + 4u);
            Cycles -= CT.SequentialSaving(r14_4,2,false);
            ctx.R13 = r14_4 + 8u;
            Cycles += CT.JumpCycles(r14_16,(r14_16&1u)!=0u);
            // A popped PC equal to the entry LR, with the Thumb bit ignored, is an ordinary
            // return; anything else is handled as a tail jump.
            if ((r14_16 & 0xFFFFFFFEu) != entry_r14)  // FUN_ end, tail call detected
            {
                // 0x020a6b1e + 0x0a = 0x020a6b28, so a target inside this routine's own body
                // throws; lower addresses wrap to large values and fall outside the test.
                if ((r14_16 & 0xFFFFFFFEu) - 0x020a6b1eu < 0x0a)
                {
                    throw JumpError("FUN_020A6B1C", 0x020a6b26u,r14_16);
                }
                // IndirectJump may change R14, so the current LR is kept for TailJump.
                r14_4 = ctx.R14;  // preserve LR
                IndirectJump(ctx,r14_16);
                TailJump(ctx,r14_4,entry_r14);  // Tail call of FUN_ at 0x020a6b1c
            }
            // Bit 5 of CPSR is the Thumb bit; it follows bit 0 of the return address so execution
            // continues in the state the return address names.
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((r14_16 & 1u)<<5), 0xff);
        }

        public static void FUN_020A6B28(RecompContext ctx)
        {
            // Target(s): 0x020A60A0
            // Helpers: FUN_020A60A0
            NoteEntry(0x20a6b28u);
            uint r14_4 = 0u, r14_16 = 0u;
            uint entry_r14 = ctx.R14 & 0xFFFFFFFEu;                     // 34237224
            if (HasPendingResume && TakePendingResume(0x20a6b30u)) goto pop1;
            Cycles += CT.FetchCycles(0x020a6b20,4,true);
            NoteBlock(ctx, 0x20a6b28u);
            if (Cycles >= NextEvent) HandleEvents(ctx,0x20a6b28u);

            r14_4 = ctx.R13;                  // PUSH {R3, LR}  [@020a6b28]
            r14_16 = r14_4 - 8u;
            Write32(r14_16, ctx.R3);
            Write32(r14_16 + 4u, ctx.R14);
            Cycles -= CT.SequentialSaving(r14_16,2,true);
            ctx.R13 = r14_4 - 8u;
            ctx.R1 = 1u; ctx.N = false; ctx.Z = false;  // MOVS R1, #0x1  [@020a6b2a]
            Cycles += CT.JumpCycles(0x020a60a0,true);
            ctx.R14 = 0x020a6b31u;          // BL 0x020a60a0  [@020a6b2c]
            PushActiveCall(0x020a6b30u);
            Funcs.FUN_020A60A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20a6b30u)) return;
        pop1:
            Cycles += 1 + CT.FetchCycles(0x020a6b20,2,true);
            ctx.R0 = 1u; ctx.N = false; ctx.Z = false;  // MOVS R0, #0x1  [@020a6b30]
            r14_4 = ctx.R13;                  // POP {R3, PC}  [@020a6b32]
            ctx.R3 = Read32(r14_4);
            r14_16 = Read32(r14_4 + 4u);
            Cycles -= CT.SequentialSaving(r14_4,2,false);
            ctx.R13 = r14_4 + 8u;
            Cycles += CT.JumpCycles(r14_16,(r14_16&1u)!=0u);
            if ((r14_16 & 0xFFFFFFFEu) != entry_r14)  // FUN_ end, tail call detected
            {
                // 0x020a6b2a + 0x0a = 0x020a6b34 bounds this routine's body, as in FUN_020A6B1C.
                if ((r14_16 & 0xFFFFFFFEu) - 0x020a6b2au < 0x0a)
                {
                    throw JumpError("FUN_020A6B28", 0x020a6b32u,r14_16);
                }
                r14_4 = ctx.R14;  // preserve LR
                IndirectJump(ctx,r14_16);
                TailJump(ctx,r14_4,entry_r14);  // Tail call of FUN_ at 0x020a6b28
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((r14_16 & 1u)<<5), 0xff);
        }

        public static void FUN_020A6B34(RecompContext ctx)
        {
            NoteEntry(0x20a6b34u);
            uint r14_32 = 0u;
            uint entry_r14 = ctx.R14 & 0xFFFFFFFEu;                     // 34237236
            Cycles += CT.FetchCycles(0x020a6b20,4,true);
            NoteBlock(ctx, 0x20a6b34u);
            if (Cycles >= NextEvent) HandleEvents(ctx,0x20a6b34u);

            ctx.R1 = 0u;                      // MOVS R1, #0x0  [@020a6b34]
            Cycles += CT.ReadWordCycles(0x020a6b3c);
            ctx.R3 = 0x020a4ef1u;             // LDR R3, =0x020a4ef1  [@020a6b36]
            // R1 was 0, so MVNS yields 0xFFFFFFFF: R1 is -1 with N set and Z clear, while C and V
            // are left as they were.
            ctx.R1 = ~ctx.R1; ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0u;  // MVNS R1, R1  [@020a6b38]
            Cycles += CT.JumpCycles(ctx.R3,(ctx.R3&1u)!=0u);
            // R3 holds 0x020a4ef1 with bit 0 set, so the jump enters Thumb code at 0x020a4ef0; it
            // is a tail call unless the caller's return address is that same address.
            if ((ctx.R3 & 0xFFFFFFFEu) != entry_r14)  // FUN_ end, tail call detected
            {
                if ((ctx.R3 & 0xFFFFFFFEu) - 0x020a6b36u < 0x0a)
                {
                    throw JumpError("FUN_020A6B34", 0x020a6b3au,ctx.R3);
                }
                r14_32 = ctx.R14;  // preserve LR
                IndirectJump(ctx,ctx.R3);
                TailJump(ctx,r14_32,entry_r14);  // Tail call of FUN_ at 0x020a6b34
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((ctx.R14 & 1u)<<5), 0xff);
        }

        public static void FUN_020A6B40(RecompContext ctx)
        {
            // Target(s): 0x020B0034, 0x020189D8, 0x020A8D4C, 0x020A410C, 0x020B0008, 0x020A414C
            // Helpers: FUN_020B0034, FUN_020189D8, FUN_020A8D4C, FUN_020A410C, FUN_020B0008, FUN_020A414C
            NoteEntry(0x20a6b40u);
            uint r14_4 = 0u, r14_24 = 0u, result = 0u;
            uint entry_r14 = ctx.R14 & 0xFFFFFFFEu;                     // 34237248
            // Each resume address is the return address of one call, and its label continues just
            // after that call with the frame still on the emulated stack.
            if (HasPendingResume) {
                if (TakePendingResume(0x20a6b4au)) goto pop1;
                if (TakePendingResume(0x20a6b58u)) goto pop2;
                if (TakePendingResume(0x20a6b5au)) goto pop3;
                if (TakePendingResume(0x20a6b6cu)) goto pop4;
                if (TakePendingResume(0x20a6b76u)) goto pop5;
                if (TakePendingResume(0x20a6b7eu)) goto pop6;
                if (TakePendingResume(0x20a6b84u)) goto pop7;
            }
            Cycles += CT.FetchCycles(0x020a6b40,5,true);
            NoteBlock(ctx, 0x20a6b40u);
            if (Cycles >= NextEvent) HandleEvents(ctx,0x20a6b40u);

            r14_4 = ctx.R13;                  // PUSH {R1, R2, R3, R4, R5, LR}  [@020a6b40]
            r14_24 = r14_4 - 24u;
            Write32(r14_24, ctx.R1);
            Write32(r14_24 + 4u, ctx.R2);
            Write32(r14_24 + 8u, ctx.R3);
            Write32(r14_24 + 12u, ctx.R4);
            Write32(r14_24 + 16u, ctx.R5);
            Write32(r14_24 + 20u, ctx.R14);
            Cycles -= CT.SequentialSaving(r14_24,6,true);
            ctx.R13 = r14_4 - 24u;
            // Adding zero copies R0 into R4 and never carries or overflows, so C and V are
            // cleared.
            ctx.R4 = ctx.R0; ctx.N = (int)ctx.R4 < 0; ctx.Z = ctx.R4 == 0u; ctx.C = false; ctx.V = false;  // ADDS R4, R0, #0x0  [@020a6b42]
            ctx.R1 = Word(ctx.R4 + 40u);      // LDR R1, [R4, #0x28]  [@020a6b44]
            Cycles += CT.JumpCycles(0x020b0034,true);
            ctx.R14 = 0x020a6b4bu;          // BL 0x020b0034  [@020a6b46]
            PushActiveCall(0x020a6b4au);
            Funcs.FUN_020B0034(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20a6b4au)) return;
        pop1:
            Cycles += CT.FetchCycles(0x020a6b40,5,true);
            ctx.R2 = Word(ctx.R0);            // LDR R2, [R0]  [@020a6b4a]
            Cycles += CT.ReadWordCycles(0x020a6b88);
            ctx.R1 = 0x05000004u;             // LDR R1, =0x05000004  [@020a6b4c]
            ctx.R0 = Word(ctx.R0 + 4u);       // LDR R0, [R0, #0x4]  [@020a6b4e]
            result = ctx.R2 - ctx.R1;         // CMP R2, R1  [@020a6b50]
            ctx.N = (int)result < 0; ctx.Z = result == 0u; ctx.C = ctx.R2 >= ctx.R1; ctx.V = (int)((ctx.R2 ^ ctx.R1) & (ctx.R2 ^ result)) < 0;
            // A mismatch skips the BLX and goes straight to the block at 0x020a6b5a.
            if (!ctx.Z)
            {
                Cycles += CT.JumpCycles(0x020a6b5a,true);
                goto pop3;
            }
            Cycles += CT.FetchCycles(0x020a6b40,2,true);
            // BLX to an immediate switches to ARM state, so the jump is costed as non-Thumb; the
            // return address still carries bit 0 for Thumb.
            Cycles += CT.JumpCycles(0x020189d8,false);
            ctx.R14 = 0x020a6b59u;          // BLX 0x020189d8  [@020a6b54]
            PushActiveCall(0x020a6b58u);
            Funcs.FUN_020189D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20a6b58u)) return;
        pop2:
            Cycles += CT.FetchCycles(0x020a6b40,1,true);
            Cycles += CT.JumpCycles(0x020a6b5a,true);
        pop3:
            Cycles += CT.FetchCycles(0x020a6b40,3,true) + CT.FetchCycles(0x020a6b60,6,true);
            ctx.R1 = ctx.R13;                 // MOV R1, R13  [@020a6b5a]
            // Only the low byte of R0 is stored, into the stack slot that held the pushed R1.
            Write8(ctx.R1,(byte)ctx.R0);      // STRB R0, [R1]  [@020a6b5c]
            ctx.R0 = ctx.R4;                  // MOV R0, R4  [@020a6b5e]
            // N and Z are left unset because the MOVS R2 at 0x020a6b66 overwrites them before any
            // read; C and V are kept since that MOVS leaves them alone.
            result = ctx.R0 + 0x8cu;          // ADDS R0, #0x8c  [@020a6b60]
            ctx.C = result < ctx.R0; ctx.V = (int)((ctx.R0 ^ result) & (0x8cu ^ result)) < 0;
            ctx.R0 = result;
            ctx.R0 = Word(ctx.R0);            // LDR R0, [R0]  [@020a6b62]
            ctx.R1 = ctx.R13;                 // MOV R1, R13  [@020a6b64]
            ctx.R2 = 1u; ctx.N = false; ctx.Z = false;  // MOVS R2, #0x1  [@020a6b66]
            Cycles += CT.JumpCycles(0x020a8d4c,true);
            ctx.R14 = 0x020a6b6du;          // BL 0x020a8d4c  [@020a6b68]
            PushActiveCall(0x020a6b6cu);
            Funcs.FUN_020A8D4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20a6b6cu)) return;
        pop4:
            Cycles += CT.FetchCycles(0x020a6b60,5,true);
            // R5 points at the slot that held the pushed R2 and is passed as R0 or R1 to each of
            // the next three calls.
            ctx.R5 = ctx.R13 + 4u;            // ADD R5, R13, #0x4  [@020a6b6c]
            ctx.R1 = ctx.R0;                  // MOV R1, R0  [@020a6b6e]
            ctx.R0 = ctx.R5; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0u; ctx.C = false; ctx.V = false;  // ADDS R0, R5, #0x0  [@020a6b70]
            Cycles += CT.JumpCycles(0x020a410c,true);
            ctx.R14 = 0x020a6b77u;          // BL 0x020a410c  [@020a6b72]
            PushActiveCall(0x020a6b76u);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20a6b76u)) return;
        pop5:
            Cycles += CT.FetchCycles(0x020a6b60,4,true);
            ctx.R0 = ctx.R4;                  // MOV R0, R4  [@020a6b76]
            ctx.R1 = ctx.R5; ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0u; ctx.C = false; ctx.V = false;  // ADDS R1, R5, #0x0  [@020a6b78]
            Cycles += CT.JumpCycles(0x020b0008,true);
            ctx.R14 = 0x020a6b7fu;          // BL 0x020b0008  [@020a6b7a]
            PushActiveCall(0x020a6b7eu);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20a6b7eu)) return;
        pop6:
            Cycles += CT.FetchCycles(0x020a6b60,1,true) + CT.FetchCycles(0x020a6b80,2,true);
            ctx.R0 = ctx.R5; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0u; ctx.C = false; ctx.V = false;  // ADDS R0, R5, #0x0  [@020a6b7e]
            Cycles += CT.JumpCycles(0x020a414c,true);
            ctx.R14 = 0x020a6b85u;          // BL 0x020a414c  [@020a6b80]
            PushActiveCall(0x020a6b84u);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20a6b84u)) return;
        pop7:
            Cycles += 1 + CT.FetchCycles(0x020a6b80,2,true);
            ctx.R0 = 1u; ctx.N = false; ctx.Z = false;  // MOVS R0, #0x1  [@020a6b84]
            // The pushed R1 and R2 slots double as local storage (the STRB at [R13] and the buffer
            // at R13+4), so this POP hands back whatever those slots hold then, not the caller's
            // R1 and R2.
            r14_4 = ctx.R13;                  // POP {R1, R2, R3, R4, R5, PC}  [@020a6b86]
            ctx.R1 = Read32(r14_4);
            ctx.R2 = Read32(r14_4 + 4u);
            ctx.R3 = Read32(r14_4 + 8u);
            ctx.R4 = Read32(r14_4 + 12u);
            ctx.R5 = Read32(r14_4 + 16u);
            r14_24 = Read32(r14_4 + 20u);
            Cycles -= CT.SequentialSaving(r14_4,6,false);
            ctx.R13 = r14_4 + 24u;
            Cycles += CT.JumpCycles(r14_24,(r14_24&1u)!=0u);
            if ((r14_24 & 0xFFFFFFFEu) != entry_r14)  // FUN_ end, tail call detected
            {
                // A return to 0x020a6b5a re-enters the shared block after the optional BLX rather
                // than leaving the routine.
                if ((r14_24 & 0xFFFFFFFEu) == 0x020a6b5au) goto pop3;
                // Unsigned wrap makes this one range test: 0x020a6b42 + 0x4a = 0x020a6b8c, so any
                // target from just after the entry to the end of the literal pool lands
                // mid-routine and throws instead of being tail-called.
                if ((r14_24 & 0xFFFFFFFEu) - 0x020a6b42u < 0x4a)
                {
                    throw JumpError("FUN_020A6B40", 0x020a6b86u,r14_24);
                }
                r14_4 = ctx.R14;  // preserve LR
                IndirectJump(ctx,r14_24);
                TailJump(ctx,r14_4,entry_r14);  // Tail call of FUN_ at 0x020a6b40
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((r14_24 & 1u)<<5), 0xff);
        }

        public static void FUN_020A6B8C(RecompContext ctx)
        {
            // Target(s): 0x020A575C
            // Helpers: FUN_020A575C
            NoteEntry(0x20a6b8cu);
            uint r14_4 = 0u, r14_8 = 0u;
            uint entry_r14 = ctx.R14 & 0xFFFFFFFEu;                     // 34237324
            if (HasPendingResume) {
                if (TakePendingResume(0x20a6b98u)) goto pop1;
                if (TakePendingResume(0x20a6b9eu)) goto pop2;
            }
            Cycles += CT.FetchCycles(0x020a6b80,6,true);
            NoteBlock(ctx, 0x20a6b8cu);
            if (Cycles >= NextEvent) HandleEvents(ctx,0x20a6b8cu);

            r14_4 = ctx.R13;                  // PUSH {R4, LR}  [@020a6b8c]
            r14_8 = r14_4 - 8u;
            Write32(r14_8, ctx.R4);
            Write32(r14_8 + 4u, ctx.R14);
            Cycles -= CT.SequentialSaving(r14_8,2,true);
            ctx.R13 = r14_4 - 8u;
            ctx.R1 = 1u;                      // MOVS R1, #0x1  [@020a6b8e]
            ctx.R2 = 1u;                      // MOVS R2, #0x1  [@020a6b90]
            // Only this last MOVS sets N and Z, because each later flag write overwrites the
            // earlier ones.
            ctx.R4 = 1u; ctx.N = false; ctx.Z = false;  // MOVS R4, #0x1  [@020a6b92]
            Cycles += CT.JumpCycles(0x020a575c,true);
            ctx.R14 = 0x020a6b99u;          // BL 0x020a575c  [@020a6b94]
            PushActiveCall(0x020a6b98u);
            Funcs.FUN_020A575C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20a6b98u)) return;
        pop1:
            Cycles += CT.FetchCycles(0x020a6b80,2,true);
            // Comparing with 0 cannot overflow, hence V is false; Z and C are not kept because the
            // ADDS at 0x020a6b9e overwrites all flags.
            ctx.N = (int)ctx.R0 < 0; ctx.V = false;  // CMP R0, #0x0  [@020a6b98]
            // N == V after comparing with zero means R0 >= 0 as a signed value; otherwise R4
            // becomes 1 - 2 = 0xFFFFFFFF, so the routine returns 1 or -1.
            if (ctx.N == ctx.V)
            {
                Cycles += CT.JumpCycles(0x020a6b9e,true);
            }
            else
            {
                Cycles += CT.FetchCycles(0x020a6b80,1,true);
                ctx.R4 = ctx.R4 - 2u;         // SUB R4, #0x2  [@020a6b9c]
            }
        // A resume at 0x020a6b9e enters the epilogue loop directly.
        pop2:
            while (true)
            {
                Cycles += 1 + CT.FetchCycles(0x020a6b80,1,true) + CT.FetchCycles(0x020a6ba0,1,true);
                ctx.R0 = ctx.R4; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0u; ctx.C = false; ctx.V = false;  // ADDS R0, R4, #0x0  [@020a6b9e]
                r14_4 = ctx.R13;              // POP {R4, PC}  [@020a6ba0]
                ctx.R4 = Read32(r14_4);
                r14_8 = Read32(r14_4 + 4u);
                Cycles -= CT.SequentialSaving(r14_4,2,false);
                ctx.R13 = r14_4 + 8u;
                Cycles += CT.JumpCycles(r14_8,(r14_8&1u)!=0u);
                if ((r14_8 & 0xFFFFFFFEu) != entry_r14)  // FUN_ end, tail call detected
                {
                    // A popped PC of 0x020a6b9e is a jump back into the epilogue, so the loop
                    // reruns it instead of leaving.
                    if ((r14_8 & 0xFFFFFFFEu) == 0x020a6b9eu)
                    {
                        continue;
                    }
                    // 0x020a6b8e + 0x14 = 0x020a6ba2 bounds this routine's body.
                    if ((r14_8 & 0xFFFFFFFEu) - 0x020a6b8eu < 0x14)
                    {
                        throw JumpError("FUN_020A6B8C", 0x020a6ba0u,r14_8);
                    }
                    r14_4 = ctx.R14;  // preserve LR
                    IndirectJump(ctx,r14_8);
                    TailJump(ctx,r14_4,entry_r14);  // Tail call of FUN_ at 0x020a6b8c
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u<<5)) | ((r14_8 & 1u)<<5), 0xff);
        }

    }
}
