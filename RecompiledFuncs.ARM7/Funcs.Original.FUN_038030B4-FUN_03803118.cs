/*
 * Recompiled ARM7 Thumb routine that works over tables of 32-bit words. It is split into block
 * methods that share one RecompContext, and each block passes control to the next by a direct
 * call. Phase one, blocks 0380309A to 038030B4, scans the ten index pairs of a five-word table
 * addressed by R1. It raises R3 to the largest absolute difference, using a signed compare, and
 * stores that as a halfword at the address in R7. Phase two, blocks 038030C4 to 03803118, searches
 * the five words at SP+12 for indices i<j<k where |a[i]-a[j]| and |a[i]-a[k]| are both at most the
 * word at SP+4. On a hit it stores (2*a[i]+a[j]+a[k])>>2 with the low three bits cleared at the
 * address held at [SP] and returns R0 = 0. Otherwise it stores (a[0]+a[4])>>1, cleared the same
 * way, and loads R0 from SP+8. Both exits unwind the 32-byte frame, pop R3 to R7 and return
 * through the popped address.
 */
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Outer body of phase one for index R4. It loads a[R4] from the table at R1 into R0 and
        /// starts the inner index R2 at R4+1, then runs the shared loop test in FUN_038030B4.
        /// </summary>
        public static void static_1_0380309A (RecompContext ctx)
        {
            // The argument is the block address in decimal: 58732698 is 0x0380309A. NoteBlock and
            // HandleEvents below receive the same value.
            Recomp.NoteEntry(58732698);
            // This is the entry return address with bit 0, the Thumb marker, cleared. Each onward
            // call passes it to TailJump together with the R14 captured just before that call.
            uint ctx_R14_local = ctx.R14 & ~1u;
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 58732698);
            // Pending scheduler events run here, before the block's instructions, once the added
            // cycles reach Scheduler.NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58732698);
            }
            
            // 0380309A lsl r0,r4,#0x2
            ctx.R0 = ctx.R4 << 2;
            
            // 0380309C ldr r0,[r1,r0]
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            
            // 0380309E add r2,r4,#0x1
            {
                uint original = ctx.R4;
                uint operand = 1u;
                uint value = original + operand;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = value < original;
                // Flags follow ARM ADD rules: C is the unsigned carry out, and V is set when both
                // operands share a sign that the result lacks. For R4 = 0x7FFFFFFF the sum
                // 0x80000000 sets both N and V.
                ctx.V = (int)((original ^ value) & (operand ^ value)) < 0;
                ctx.R2 = value;
            }
            Scheduler.Cycles += 4L;
            
            // 038030A0 b 38030b4h
            uint ctx_R14_local2 = ctx.R14;
            // The unconditional branch becomes a direct call. R14 is captured first so that it can
            // be handed to TailJump afterwards.
            Funcs.FUN_038030B4(ctx);
            Recomp.TailJump(ctx, ctx_R14_local2, ctx_R14_local);
            return;
        }
        
        /// <summary>
        /// Inner body of phase one. It computes R5 = |R0 - word[R1 + R2*4]| and copies R5 into R3
        /// when R5 is greater as a signed value. It then increments R2 and falls into the loop
        /// test.
        /// </summary>
        public static void static_1_038030A2 (RecompContext ctx)
        {
            Recomp.NoteEntry(58732706);
            int resumePoint = 0;
            // A pending resume at 0x038030AC (58732716) or 0x038030B2 (58732722) skips the steps
            // before that address. Registers and flags must therefore already hold what those
            // skipped steps would leave.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58732716))
                {
                    resumePoint = 1;
                }
                else if (Recomp.TakePendingResume(58732722))
                {
                    resumePoint = 2;
                }
            }
            if (resumePoint == 0)
            {
                Scheduler.Cycles += 10L;
                Recomp.NoteBlock(ctx, 58732706);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58732706);
                }
                
                // 038030A2 lsl r5,r2,#0x2
                ctx.R5 = ctx.R2 << 2;
                
                // 038030A4 ldr r5,[r1,r5]
                ctx.R5 = Loads.Word(ctx.R1 + ctx.R5);
                
                // 038030A6 subs r5,r0,r5
                {
                    uint lhs = ctx.R0;
                    uint rhs = ctx.R5;
                    // Only N is produced, because only the sign test below reads it. For example,
                    // R0 = 10 and R5 = 25 give 0xFFFFFFF1 with N set, and the negation then yields
                    // 15.
                    uint value = lhs - rhs;
                    ctx.N = (int)value < 0;
                    ctx.R5 = value;
                }
                
                // N clear means the difference is already non-negative, so the neg is skipped and
                // the taken-branch cost of 4 is charged instead of 2.
                if (!ctx.N)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 2L;
                    
                    // 038030AA neg r5,r5
                    ctx.R5 = 0 - ctx.R5;
                }
            }
            
            // Runs on a fresh entry and on resume point 1, which starts at the compare. Resume
            // point 2 goes straight to the R2 increment.
            if (resumePoint <= 1)
            {
                // 038030AC cmp r5,r3
                {
                    uint lhs = ctx.R5;
                    uint rhs = ctx.R3;
                    uint value = lhs - rhs;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ value)) < 0;
                }
                Scheduler.Cycles += 4L;
                
                // Z or N != V is the signed "less or equal" test, so R3 keeps its value on ties.
                // With R5 = 15 and R3 = 12 the else path runs and R3 becomes 15.
                if (ctx.Z || (ctx.N != ctx.V))
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 2L;
                    
                    // 038030B0 mov r3,r5
                    ctx.R3 = ctx.R5;
                }
            }
            
            // 038030B2 add r2,r2,#0x1
            {
                uint original = ctx.R2;
                uint operand = 1u;
                uint value = original + operand;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = value < original;
                ctx.V = (int)((original ^ value) & (operand ^ value)) < 0;
                ctx.R2 = value;
            }
            Scheduler.Cycles += 2L;
            
            // Continues into the loop test with the incremented R2. No TailJump follows, because
            // this call is a plain fall-through.
            Funcs.FUN_038030B4(ctx);
        }
        
        /// <summary>
        /// Shared loop tests of phase one. While R2 &lt; 5 the inner body repeats; otherwise R4 is
        /// incremented and the outer body repeats while R4 &lt; 4. This covers the pairs (0,1)
        /// through (3,4), ten in all. After the loops, R3's low halfword is written to [R7], R4 is
        /// cleared and phase two begins.
        /// </summary>
        public static void FUN_038030B4 (RecompContext ctx)
        {
            Recomp.NoteEntry(58732724);
            uint ctx_R14_local = ctx.R14 & ~1u;
            Scheduler.Cycles += 4L;
            Recomp.NoteBlock(ctx, 58732724);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58732724);
            }
            {
                uint lhs = ctx.R2;
                uint rhs = 5u;
                uint value = lhs - rhs;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                // For a subtraction, C means "no borrow", which is lhs >= rhs compared as unsigned
                // values.
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ value)) < 0;
            }
            
            // 038030B6 blt 38030a2h
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4L;
                
                var target = ctx.R14;
                Funcs.static_1_038030A2(ctx);
                Recomp.TailJump(ctx, target, ctx_R14_local);
                return;
            }
            Scheduler.Cycles += 6L;
            
            // R4 is incremented without touching the flags, because the compare that follows sets
            // every flag the branch reads.
            ctx.R4 = ctx.R4 + 1u;
            {
                uint lhs = ctx.R4;
                uint rhs = 4u;
                uint value = lhs - rhs;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ value)) < 0;
            }
            
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4L;
                
                var target_2 = ctx.R14;
                Funcs.static_1_0380309A(ctx);
                Recomp.TailJump(ctx, target_2, ctx_R14_local);
                return;
            }
            Scheduler.Cycles += 6L;
            
            // Only the low 16 bits of R3 are stored. For R3 = 0x12345 the halfword 0x2345 is
            // written.
            Memory.Write16(ctx.R7, (ushort)ctx.R3);
            
            // Acts as a flag-setting move of zero: R4 becomes 0 with Z set and N clear, giving the
            // starting index for phase two's outer loop.
            ushort value_3 = 0;
            ctx.N = (int)value_3 < 0;
            ctx.Z = value_3 == 0;
            ctx.R4 = value_3;
            Scheduler.Cycles += 4L;
            
            {
                var target_4 = ctx.R14;
                Funcs.FUN_03803118(ctx);
                Recomp.TailJump(ctx, target_4, ctx_R14_local);
                return;
            }
        }
        
        /// <summary>
        /// Outer body of phase two. It loads R3 = a[R4] from the five-word table at SP+12 and
        /// starts the middle index R5 at R4+1, then runs the middle-loop test in FUN_03803112.
        /// </summary>
        public static void static_1_038030C4 (RecompContext ctx)
        {
            Recomp.NoteEntry(58732740);
            uint ctx_R14_local = ctx.R14 & ~1u;
            Scheduler.Cycles += 12L;
            Recomp.NoteBlock(ctx, 58732740);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58732740);
            }
            
            // 038030C4 lsl r1,r4,#0x2
            ctx.R1 = ctx.R4 << 2;
            
            // 038030C6 add r0,sp,#0xc
            ctx.R0 = ctx.R13 + 12u;
            
            // 038030C8 ldr r3,[r0,r1]
            ctx.R3 = Loads.Word(ctx.R0 + ctx.R1);
            
            // 038030CA add r5,r4,#0x1
            {
                uint original = ctx.R4;
                uint operand = 1u;
                uint value = original + operand;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = value < original;
                ctx.V = (int)((original ^ value) & (operand ^ value)) < 0;
                ctx.R5 = value;
            }
            Scheduler.Cycles += 4L;
            
            uint ctx_R14_local2 = ctx.R14;
            Funcs.FUN_03803112(ctx);
            Recomp.TailJump(ctx, ctx_R14_local2, ctx_R14_local);
            return;
        }
        
        /// <summary>
        /// Middle body of phase two. It loads R7 = a[R5] and computes R1 = |R3 - R7|. If R1 exceeds
        /// the threshold at SP+4 (signed), R5 is advanced through static_1_03803110; otherwise the
        /// inner index R1 starts at R5+1.
        /// </summary>
        public static void static_1_038030CE (RecompContext ctx)
        {
            Recomp.NoteEntry(58732750);
            uint ctx_R14_local = ctx.R14 & ~1u;
            // A resume at 0x038030DA (58732762) skips the loads, so R1 must already hold the
            // absolute difference. The threshold load and compare run in every case.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(58732762)))
            {
                Scheduler.Cycles += 12L;
                Recomp.NoteBlock(ctx, 58732750);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58732750);
                }
                
                // 038030CE lsl r1,r5,#0x2
                ctx.R1 = ctx.R5 << 2;
                
                // 038030D0 add r0,sp,#0xc
                ctx.R0 = ctx.R13 + 12u;
                
                // 038030D2 ldr r7,[r0,r1]
                ctx.R7 = Loads.Word(ctx.R0 + ctx.R1);
                
                // 038030D4 subs r1,r3,r7
                {
                    uint lhs = ctx.R3;
                    uint rhs = ctx.R7;
                    uint value = lhs - rhs;
                    ctx.N = (int)value < 0;
                    ctx.R1 = value;
                }
                
                if (!ctx.N)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 2L;
                    
                    // 038030D8 neg r1,r1
                    ctx.R1 = 0 - ctx.R1;
                }
            }
            // This charge applies on every path, resume included, and covers the threshold load
            // and compare.
            Scheduler.Cycles += 8L;
            
            // 038030DA ldr r0,[sp,#0x4]
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint value = lhs - rhs;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ value)) < 0;
            }
            
            // !Z with N == V is the signed "greater than" test, so a difference equal to the
            // threshold still enters the inner loop. With a threshold of 8, a difference of 8
            // falls through and 9 branches.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += 4L;
                
                var target = ctx.R14;
                Funcs.static_1_03803110(ctx);
                Recomp.TailJump(ctx, target, ctx_R14_local);
                return;
            }
            Scheduler.Cycles += 4L;
            
            // 038030E0 add r1,r5,#0x1
            {
                uint original = ctx.R5;
                uint operand = 1u;
                uint value = original + operand;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = value < original;
                ctx.V = (int)((original ^ value) & (operand ^ value)) < 0;
                ctx.R1 = value;
            }
            Scheduler.Cycles += 4L;
            
            {
                var target_2 = ctx.R14;
                Funcs.FUN_0380310C(ctx);
                Recomp.TailJump(ctx, target_2, ctx_R14_local);
                return;
            }
        }
        
        /// <summary>
        /// Inner body of phase two. It loads R2 = a[R1] and computes R6 = |R3 - R2|. Within the
        /// threshold, the result is computed, stored, and control leaves through static_1_0380312E.
        /// Otherwise R1 is incremented and FUN_0380310C tests it again.
        /// </summary>
        public static void static_1_038030E4 (RecompContext ctx)
        {
            Recomp.NoteEntry(58732772);
            uint ctx_R14_local = ctx.R14 & ~1u;
            int resumePoint = 0;
            // A resume at 0x038030F0 (58732784) starts at the threshold compare. A resume at
            // 0x0380310A (58732810) goes straight to the R1 increment at the end.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58732784))
                {
                    resumePoint = 1;
                }
                else if (Recomp.TakePendingResume(58732810))
                {
                    resumePoint = 2;
                }
            }
            if (resumePoint == 0)
            {
                Scheduler.Cycles += 12L;
                Recomp.NoteBlock(ctx, 58732772);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58732772);
                }
                
                // 038030E4 lsl r2,r1,#0x2
                ctx.R2 = ctx.R1 << 2;
                
                // 038030E6 add r0,sp,#0xc
                ctx.R0 = ctx.R13 + 12u;
                
                // 038030E8 ldr r2,[r0,r2]
                ctx.R2 = Loads.Word(ctx.R0 + ctx.R2);
                
                // 038030EA subs r6,r3,r2
                {
                    uint lhs = ctx.R3;
                    uint rhs = ctx.R2;
                    uint value = lhs - rhs;
                    ctx.N = (int)value < 0;
                    ctx.R6 = value;
                }
                
                if (!ctx.N)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 2L;
                    
                    // 038030EE neg r6,r6
                    ctx.R6 = 0 - ctx.R6;
                }
            }
            
            if (resumePoint <= 1)
            {
                Scheduler.Cycles += 8L;
                
                // 038030F0 ldr r0,[sp,#0x4]
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                {
                    uint lhs = ctx.R6;
                    uint rhs = ctx.R0;
                    uint value = lhs - rhs;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ value)) < 0;
                }
                
                // A value greater than the threshold skips the store. Only |a[i]-a[k]| is tested
                // here, because the |a[i]-a[j]| test was already done in static_1_038030CE.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 22L;
                    
                    // Builds R0 = 2*a[i] + a[j] + a[k], where R7 still holds a[j] as loaded in
                    // static_1_038030CE.
                    ctx.R0 = ctx.R3 << 1;
                    
                    ctx.R0 = ctx.R0 + ctx.R7;
                    
                    {
                        uint original = ctx.R2;
                        uint operand = ctx.R0;
                        uint value = original + operand;
                        ctx.V = (int)((original ^ value) & (operand ^ value)) < 0;
                        ctx.R0 = value;
                    }
                    
                    // The arithmetic shift divides by 4, rounding toward minus infinity, and the
                    // AND with ~7 then clears the low three bits. With a = 100, 104, 96 the sum
                    // 400 becomes 100 and then 96. C takes bit 1, the last bit shifted out.
                    ctx.R1 = (uint)((int)ctx.R0 >> 2);
                    ctx.C = (ctx.R0 & 2u) != 0u;
                    
                    ctx.R0 = 7;
                    
                    ctx.R1 = ctx.R1 & ~ctx.R0;
                    
                    // The word at [SP] is the destination address for the halfword result.
                    ctx.R0 = Loads.Word(ctx.R13);
                    
                    Memory.Write16(ctx.R0, (ushort)ctx.R1);
                    
                    // Sets R0 = 0 with Z set, marking the found case before the frame is unwound.
                    ushort value_3 = 0;
                    ctx.N = (int)value_3 < 0;
                    ctx.Z = value_3 == 0;
                    ctx.R0 = value_3;
                    Scheduler.Cycles += 4L;
                    
                    {
                        var target = ctx.R14;
                        Funcs.static_1_0380312E(ctx);
                        Recomp.TailJump(ctx, target, ctx_R14_local);
                        return;
                    }
                }
            }
            Scheduler.Cycles += 2L;
            
            uint lhs_4 = ctx.R1;
            uint rhs_4 = 1u;
            uint value_4 = lhs_4 + rhs_4;
            ctx.N = (int)value_4 < 0;
            ctx.Z = value_4 == 0u;
            ctx.C = value_4 < lhs_4;
            ctx.V = (int)((lhs_4 ^ value_4) & (rhs_4 ^ value_4)) < 0;
            ctx.R1 = value_4;
            
            Funcs.FUN_0380310C(ctx);
        }
        
        /// <summary>
        /// Inner-loop test of phase two. While R1 &lt; 5 (signed) static_1_038030E4 runs again;
        /// otherwise R5 is incremented and control continues into the middle-loop test.
        /// </summary>
        public static void FUN_0380310C (RecompContext ctx)
        {
            Recomp.NoteEntry(58732812);
            uint ctx_R14_local = ctx.R14 & ~1u;
            Scheduler.Cycles += 4L;
            Recomp.NoteBlock(ctx, 58732812);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58732812);
            }
            {
                uint lhs = ctx.R1;
                uint rhs = 5u;
                uint value = lhs - rhs;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ value)) < 0;
            }
            
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4L;
                
                var target = ctx.R14;
                Funcs.static_1_038030E4(ctx);
                Recomp.TailJump(ctx, target, ctx_R14_local);
                return;
            }
            Scheduler.Cycles += 2L;
            
            // 03803110 add r5,r5,#0x1
            uint lhs_2 = ctx.R5;
            uint rhs_2 = 1u;
            uint value_2 = lhs_2 + rhs_2;
            ctx.N = (int)value_2 < 0;
            ctx.Z = value_2 == 0u;
            ctx.C = value_2 < lhs_2;
            ctx.V = (int)((lhs_2 ^ value_2) & (rhs_2 ^ value_2)) < 0;
            ctx.R5 = value_2;
            
            Funcs.FUN_03803112(ctx);
        }
        
        /// <summary>
        /// Target of the "greater than threshold" branch in static_1_038030CE. It skips the inner
        /// loop for this R5 by incrementing R5 and testing again.
        /// </summary>
        public static void static_1_03803110 (RecompContext ctx)
        {
            Recomp.NoteEntry(58732816);
            Scheduler.Cycles += 2L;
            Recomp.NoteBlock(ctx, 58732816);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58732816);
            }
            
            // 03803110 add r5,r5,#0x1
            uint lhs = ctx.R5;
            uint rhs = 1u;
            uint value = lhs + rhs;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0u;
            ctx.C = value < lhs;
            ctx.V = (int)((lhs ^ value) & (rhs ^ value)) < 0;
            ctx.R5 = value;
            
            Funcs.FUN_03803112(ctx);
        }
        
        /// <summary>
        /// Middle-loop test. While R5 &lt; 4 static_1_038030CE runs; otherwise R4 is incremented
        /// and the outer test in FUN_03803118 follows. With the bounds 3, 4 and 5, the search
        /// covers the ten index triples i&lt;j&lt;k of a[0..4].
        /// </summary>
        public static void FUN_03803112 (RecompContext ctx)
        {
            Recomp.NoteEntry(58732818);
            uint ctx_R14_local = ctx.R14 & ~1u;
            Scheduler.Cycles += 4L;
            Recomp.NoteBlock(ctx, 58732818);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58732818);
            }
            {
                uint lhs = ctx.R5;
                uint rhs = 4u;
                uint value = lhs - rhs;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ value)) < 0;
            }
            
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4L;
                
                var target = ctx.R14;
                Funcs.static_1_038030CE(ctx);
                Recomp.TailJump(ctx, target, ctx_R14_local);
                return;
            }
            Scheduler.Cycles += 2L;
            
            // 03803116 add r4,r4,#0x1
            uint lhs_2 = ctx.R4;
            uint rhs_2 = 1u;
            uint value_2 = lhs_2 + rhs_2;
            ctx.N = (int)value_2 < 0;
            ctx.Z = value_2 == 0u;
            ctx.C = value_2 < lhs_2;
            ctx.V = (int)((lhs_2 ^ value_2) & (rhs_2 ^ value_2)) < 0;
            ctx.R4 = value_2;
            
            Funcs.FUN_03803118(ctx);
        }
        
        /// <summary>
        /// Outer-loop test of phase two and its fallback exit. While R4 &lt; 3 static_1_038030C4
        /// runs. When no triple passed, the average of a[0] at SP+12 and a[4] at SP+28 is stored,
        /// and R0 is loaded from SP+8 before returning.
        /// </summary>
        public static void FUN_03803118 (RecompContext ctx)
        {
            Recomp.NoteEntry(58732824);
            uint ctx_R14_local = ctx.R14 & ~1u;
            Scheduler.Cycles += 4L;
            Recomp.NoteBlock(ctx, 58732824);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58732824);
            }
            {
                uint lhs = ctx.R4;
                uint rhs = 3u;
                uint value = lhs - rhs;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ value)) < 0;
            }
            
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4L;
                
                var target = ctx.R14;
                Funcs.static_1_038030C4(ctx);
                Recomp.TailJump(ctx, target, ctx_R14_local);
                return;
            }
            // The 38 cycles cover the whole straight-line fallback sequence up to the register
            // pop.
            Scheduler.Cycles += 38L;
            
            // 0380311C ldr r1,[sp,#0xc]
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            
            // 0380311E ldr r0,[sp,#0x1c]
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            
            // 03803120 add r0,r0,r1
            {
                uint original = ctx.R0;
                uint operand = ctx.R1;
                uint value = original + operand;
                ctx.V = (int)((original ^ value) & (operand ^ value)) < 0;
                ctx.R0 = value;
            }
            
            // Halves the sum with an arithmetic shift; the AND below then clears bits 0 to 2. For
            // a[0] = 103 and a[4] = 110 the values are 213, then 106, then 104. C receives the bit
            // shifted out.
            ctx.R1 = (uint)((int)ctx.R0 >> 1);
            ctx.C = (ctx.R0 & 1u) != 0u;
            
            ctx.R0 = 7;
            
            {
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0u;
            }
            
            // 03803128 ldr r0,[sp]
            ctx.R0 = Loads.Word(ctx.R13);
            
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            
            // Releases the 32-byte local frame, leaving SP at the five saved registers R3 to R7.
            ctx.R13 = ctx.R13 + 32u;
            
            var address_2 = ctx.R13;
            ctx.R3 = Memory.Read32(address_2 + 0x0u);
            ctx.R4 = Memory.Read32(address_2 + 0x4u);
            ctx.R5 = Memory.Read32(address_2 + 0x8u);
            ctx.R6 = Memory.Read32(address_2 + 0xcu);
            ctx.R7 = Memory.Read32(address_2 + 0x10u);
            // The five reads form one burst, so the cycle charge is reduced by the amount
            // CPUTiming.SequentialSaving reports for it.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_2, 5);
            ctx.R13 = address_2 + 0x14;
            
            // The next stacked word is the return address. It is popped into R3 and used as the
            // branch target, with bit 0 selecting the instruction set.
            var address_3 = ctx.R13;
            ctx.R3 = Memory.Read32(address_3);
            ctx.R13 = address_3 + 0x4;
            var address_4 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(address_4, (address_4 & 1u) != 0u);
            // A target equal to the entry return address is an ordinary return, and only the CPSR
            // update below runs. Any other target is dispatched through Recomp.IndirectJump.
            if ((address_4 & ~(uint)1) != ctx_R14_local)
            {
                // The unsigned subtraction turns this into a single range test. Targets from
                // 0x0380311A to 0x03803135 fall inside this routine's own code and raise a
                // JumpError.
                if ((address_4 & ~(uint)1) - 58732826u < 28u)
                {
                    throw Recomp.JumpError("FUN_03803118", 58732852u, address_4);
                }
                var target_4 = ctx.R14;
                Recomp.IndirectJump(ctx, address_4);
                Recomp.TailJump(ctx, target_4, ctx_R14_local);
            }
            // Keeps all other CPSR bits and replaces bit 5, the Thumb state bit, with bit 0 of
            // R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1u) << 5) & 0xffu), 0xff);
        }
        
        /// <summary>
        /// Exit taken after a successful triple. It uses the same frame release and pop as the
        /// fallback in FUN_03803118, but R0 keeps the 0 set by static_1_038030E4.
        /// </summary>
        public static void static_1_0380312E (RecompContext ctx)
        {
            Recomp.NoteEntry(58732846);
            uint ctx_R14_local = ctx.R14 & ~1u;
            Scheduler.Cycles += 12L;
            Recomp.NoteBlock(ctx, 58732846);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58732846);
            }
            
            // 0380312E add sp,#0x20
            ctx.R13 = ctx.R13 + 32u;
            
            var address = ctx.R13;
            ctx.R3 = Memory.Read32(address + 0x0u);
            ctx.R4 = Memory.Read32(address + 0x4u);
            ctx.R5 = Memory.Read32(address + 0x8u);
            ctx.R6 = Memory.Read32(address + 0xcu);
            ctx.R7 = Memory.Read32(address + 0x10u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 5);
            ctx.R13 = address + 0x14;
            
            var address_2 = ctx.R13;
            ctx.R3 = Memory.Read32(address_2);
            ctx.R13 = address_2 + 0x4;
            var address_3 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(address_3, (address_3 & 1u) != 0u);
            if ((address_3 & ~(uint)1) != ctx_R14_local)
            {
                // Targets from 0x03803130 to 0x03803135 fall inside this block and raise a
                // JumpError.
                if ((address_3 & ~(uint)1) - 58732848u < 6u)
                {
                    throw Recomp.JumpError("static_1_0380312E", 58732852u, address_3);
                }
                var target = ctx.R14;
                Recomp.IndirectJump(ctx, address_3);
                Recomp.TailJump(ctx, target, ctx_R14_local);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1u) << 5) & 0xffu), 0xff);
        }
    }
}
