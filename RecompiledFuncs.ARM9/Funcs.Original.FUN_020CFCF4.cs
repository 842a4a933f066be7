using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using static NTRModern.ARM9.Memory;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Fills the record in R0 from an index in R1, a value in R2, a value in R3 and two
        /// halfwords the caller left on the stack. A negative index takes the cleared path instead
        /// of the table lookups.
        /// </summary>
        public static void FUN_020CFCF4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020cfcf4u);
            uint __saved_reentry = ctx.R14 & ~1u;
            // A resume may land on either branch target, skipping everything above it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020cfd28u)) goto R0x020cfd28;
                if (Recomp.TakePendingResume(0x020cfd3cu)) goto R0x020cfd3c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfce0u, 3, true);
            Recomp.NoteBlock(ctx, 0x020cfcf4u);
            // PUSH {R3, R4, R5, R14}
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020cfcf4u);
            uint __addr = (ctx.R13 - 16);
            Write32(__addr, ctx.R3);
            Write32(__addr + 4, ctx.R4);
            Write32(__addr + 8, ctx.R5);
            Write32(__addr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 4, true);
            ctx.R13 = ctx.R13 - 16;

            // CMP R1, #0
            {
                // Only N and V are updated, which is all BLT reads. Subtracting zero never
                // overflows, so V is false and the branch follows the sign of R1.
                uint a = (uint)ctx.R1, b = 0, r = (uint)(a - b);
                ctx.N = ((int)r < 0);
                ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000u) != 0;
            }
            // BLT 0x020cfd28
            if (ctx.N != ctx.V)
            {
                // For example, R1 = 0xFFFFFFFF (-1) branches, while R1 = 0 falls through.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfd28u, true);
            }
            else
            {
                // Word R1 of the list that the pointer at 0x02273c20 refers to, skipping the
                // list's first word, goes to +24. Bytes 4 and 5 of 8-byte entry R1 in the table at
                // 0x020f98c0 go sign-extended to +10 and +12. R2 goes to +8, and bit 0 of +20 is
                // set. For R1 = 3 the word is at pointer + 16 and the entry at 0x020f98d8.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfce0u, 3, true) + CPUTiming.FetchCycles(0x020cfd00u, 16, true) + CPUTiming.FetchCycles(0x020cfd20u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cfd50u);
                // LDR R4, =0x02273c20
                ctx.R4 = 0x2273c20u;
                // LDR R5, [R4]
                ctx.R5 = Loads.Word(ctx.R4);
                // LSLS R4, R1, #2
                ctx.R4 = ctx.R1 << 2;
                // ADDS R4, R5, R4
                ctx.R4 = ctx.R5 + ctx.R4;
                // LDR R4, [R4, #4]
                ctx.R4 = Loads.Word(ctx.R4 + 4);
                // LSLS R1, R1, #3
                ctx.R1 = ctx.R1 << 3;
                // STR R4, [R0, #0x18]
                Write32(ctx.R0 + 24, ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cfd54u);
                // LDR R4, =0x020f98c0
                ctx.R4 = 0x20f98c0u;
                // STRH R2, [R0, #8]
                Write16(ctx.R0 + 8, (ushort)(ctx.R2));
                // ADDS R4, R4, R1
                {
                    uint a = (uint)ctx.R4, b = (uint)ctx.R1, r = (uint)(a + b);
                    ctx.C = r < a;
                    ctx.V = (int)(((a ^ r) & (b ^ r)) & 0x80000000u) != 0;
                    ctx.R4 = r;
                }
                // MOVS R1, #4
                ctx.R1 = (uint)4;
                // LDRSB R1, [R4, R1]
                ctx.R1 = (uint)(sbyte)Read8(ctx.R4 + ctx.R1);
                // STRH R1, [R0, #0xa]
                Write16(ctx.R0 + 10, (ushort)(ctx.R1));
                // MOVS R1, #5
                ctx.R1 = (uint)5;
                // LDRSB R1, [R4, R1]
                ctx.R1 = (uint)(sbyte)Read8(ctx.R4 + ctx.R1);
                // LDRH R4, [R0, #0x14]
                ctx.R4 = Loads.Halfword(ctx.R0 + 20);
                // STRH R1, [R0, #0xc]
                Write16(ctx.R0 + 12, (ushort)(ctx.R1));
                // MOVS R1, #1
                ctx.R1 = (uint)1;
                // BICS R4, R4, R1
                ctx.R4 = ctx.R4 & ~ctx.R1;
                // MOV R1, #1
                ctx.R1 = (uint)1;
                // ORRS R1, R1, R4
                ctx.R1 = ctx.R1 | ctx.R4;
                // STRH R1, [R0, #0x14]
                Write16(ctx.R0 + 20, (ushort)(ctx.R1));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfd3cu, true);
                // Skips the cleared-path stores.
                goto R0x020cfd3c;
            }
            R0x020cfd28:;
            // Cleared path: +24 becomes 0, halfwords +8, +10 and +12 become 0xFFFF (-1), and bit 0
            // of +20 is cleared. R2 is not stored on this path.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfd20u, 10, true);
            // MOVS R1, #0
            ctx.R1 = (uint)0;
            // STR R1, [R0, #0x18]
            Write32(ctx.R0 + 24, ctx.R1);
            // SUBS R1, R1, #1
            {
                uint a = (uint)ctx.R1, b = 1, r = (uint)(a - b);
                // 0 minus 1 borrows, so C ends up false.
                ctx.C = a >= b;
                ctx.V = (int)(((a ^ b) & (a ^ r)) & 0x80000000u) != 0; ctx.R1 = r;
            }
            // LDRH R2, [R0, #0x14]
            ctx.R2 = Loads.Halfword(ctx.R0 + 20);
            // STRH R1, [R0, #0xa]
            Write16(ctx.R0 + 10, (ushort)(ctx.R1));
            // STRH R1, [R0, #0xc]
            Write16(ctx.R0 + 12, (ushort)(ctx.R1));
            // STRH R1, [R0, #0x8]
            Write16(ctx.R0 + 8, (ushort)(ctx.R1));
            // MOV R1, #1
            ctx.R1 = (uint)1;
            // BICS R2, R2, R1
            ctx.R2 = ctx.R2 & ~ctx.R1;
            // STRH R2, [R0, #0x14]
            Write16(ctx.R0 + 20, (ushort)(ctx.R2));
            R0x020cfd3c:;
            do
            {
                // The caller's two stack arguments sit just above this routine's 16-byte push, at
                // SP+16 and SP+20. Their signed halfwords go to +16 and +18, and R3 goes to +14.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020cfd20u, 2, true) + CPUTiming.FetchCycles(0x020cfd40u, 7, true);
                // STRH R3, [R0, #0xe]
                Write16(ctx.R0 + 14, (ushort)(ctx.R3));
                // ADD R2, R13, #0x10
                ctx.R2 = ctx.R13 + 16;
                // MOVS R1, #0
                ctx.R1 = (uint)0;
                // LDRSH R1, [R2, R1]
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                // STRH R1, [R0, #0x10]
                Write16(ctx.R0 + 16, (ushort)(ctx.R1));
                // MOVS R1, #4
                {
                    uint v = (uint)4;
                    ctx.N = ((int)v < 0);
                    ctx.Z = (v == 0);
                    ctx.R1 = v;
                }
                // LDRSH R1, [R2, R1]
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                // STRH R1, [R0, #0x12]
                Write16(ctx.R0 + 18, (ushort)(ctx.R1));
                // LDMIA SP!, {R3, R4, R5, R15}
                uint __base = ctx.R13;
                uint __popAddr = __base;
                ctx.R3 = Read32(__popAddr);
                ctx.R4 = Read32(__popAddr + 4);
                ctx.R5 = Read32(__popAddr + 8);
                uint target = Read32(__popAddr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__popAddr, 4, false);
                ctx.R13 = __base + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                uint __t = target & ~1u;
                // A popped address equal to the entry return address is a normal return.
                if (__t == __saved_reentry)
                {
                    break;
                }
                else if (__t == 0x020cfd28u)
                {
                    // Targets at the routine's own branch labels are taken directly instead of
                    // being dispatched.
                    goto R0x020cfd28;
                }
                else if (__t == 0x020cfd3cu)
                {
                    goto R0x020cfd3c;
                }
                else
                {
                    // Any other target inside this routine's body cannot be entered here.
                    if ((__t >= 0x020cfcf6u) && (__t < 0x020cfd58u))
                    {
                        throw Recomp.JumpError("FUN_020CFCF4", 0x020cfd4cu, target);
                    }
                    uint __saved_ret = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, __saved_ret, __saved_reentry);
                    break;
                }
            } while (true);
            // The Thumb bit in CPSR follows bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5), 0x000000FF);
        }
    }
}
